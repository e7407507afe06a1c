/*
 * Handles the WaveForm toolbar and chart: it writes the monitored waveforms to an XML .wave file,
 * reads one back and fits the axes, and zooms the first chart area with buttons, double-click and
 * track bars. It also binds the trigger-condition combos and the monitor grid to the
 * FactoryWaveform singleton and checks grid edits before they are stored. The chart views and the
 * track bars are kept in step in two directions: zoom buttons, double-click, selection zoom and
 * track-bar mouse-up call UpdateWaveRatio to set the bars from the axis views, while the track-bar
 * scroll handlers move the views from the bars. Shared state is Kernel.Instance.WaveManager
 * (sampling interval and MonitorCollection), FactoryWaveform.Instance and the lastSmoothGrade
 * field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using DevComponents.Editors;

namespace ServoDriverRS232
{
    public partial class WaveForm : Office2007Form
    {
        #region 文件Save/Load
        /// <summary>
        /// Builds a WaveformFileFormat from the chart colours, the sampling interval and the raw
        /// points of each enabled series that has a waveform in MonitorCollection with the same
        /// name, then XML-serializes it to fileName. Only the serialization step is inside the try:
        /// on any exception there it logs, shows a warning and returns false. Otherwise it returns
        /// true.
        /// </summary>
        private bool SaveChartFile(string fileName)
        {
            WaveformFileFormat saveFile = new WaveformFileFormat();
            // Colours are stored as HTML colour strings so they serialize as plain text.
            saveFile.BackColor = ColorTranslator.ToHtml(chartWave.ChartAreas[0].BackColor);
            saveFile.MajorGridColorX = ColorTranslator.ToHtml(chartWave.ChartAreas[0].AxisX.MajorGrid.LineColor);
            saveFile.MajorGridColorY = ColorTranslator.ToHtml(chartWave.ChartAreas[0].AxisY.MajorGrid.LineColor);

            saveFile.Period = Kernel.Instance.WaveManager.SamplingInterval;

            // The object is new, so this only covers whether its constructor already made the
            // list; either way the list starts empty.
            if (saveFile.WaveformSaved == null)
            {
                saveFile.WaveformSaved = new List<WaveformSaveFormat>();
            }
            else
            {
                saveFile.WaveformSaved.Clear();
            }

            Waveform wavData;
            WaveformSaveFormat data;
            foreach (Series series in chartWave.Series)
            {
                // Hidden series are not saved, even when their waveform holds data.
                if (!series.Enabled) continue;

                wavData = null;
                // Series and waveforms are paired by legend text equal to the waveform Name; the
                // first match wins.
                foreach (Waveform wav in Kernel.Instance.WaveManager.MonitorCollection)
                {
                    if (string.Compare(wav.Name, series.LegendText) == 0)
                    {
                        wavData = wav;
                        break;
                    }
                }

                // A series with no matching waveform is skipped rather than saved without data.
                if (wavData == null) continue;
                data = new WaveformSaveFormat();
                // Custom entries are saved under their address as 8 upper-case hex digits, e.g.
                // Address 0x1A2B gives "0x00001A2B"; other entries keep their legend text.
                if (!series.LegendText.Contains("自定义"))
                {
                    data.Name = series.LegendText; 
                }else{
                    data.Name = "0x"+Convert.ToString(wavData.Address, 16).PadLeft(8, '0').ToUpper();
                }
                data.LineColor = ColorTranslator.ToHtml(series.Color);
                // The array is sized to the point count and filled in collection order with each
                // point's Original value.
                data.YValue = new int[wavData.WaveformPoints.Count];
                int index=0;
                foreach (WaveformData point in wavData.WaveformPoints)
                {
                    data.YValue[index++] = point.Original;
                }
                saveFile.WaveformSaved.Add(data);
            }

            //  Save file:
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(WaveformFileFormat));
                // FileMode.Create truncates an existing file, so a chosen existing file is
                // overwritten.
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    xmlSerializer.Serialize(fs, saveFile);
                }
            }
            catch (Exception saveExcept)
            {
                LogManager.WriteLog(LogLevel.Error, "SaveChartFile", Properties.Resources.WaveForm_WaveformFileSaveFail + "：" + saveExcept.ToString());
                MessageBoxEx.Show(this,Properties.Resources.WaveForm_WaveformFileSaveFail , Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        #endregion 文件Save/Load
        #region ToolStrip

        /// <summary>
        /// Saving is refused up front unless some waveform has collection enabled and at least one
        /// point. SaveChartFile reports its own failure, so its result is not checked here.
        /// </summary>
        private void btnSaveWave_Click(object sender, EventArgs e)
        {
            bool hasData = false;
            foreach (var wavData in Kernel.Instance.WaveManager.MonitorCollection)
            {
                if (wavData.EnableCollect && wavData.WaveformPoints.Count > 0)
                {
                    hasData = true;
                    break;
                }
            }
            if (!hasData)
            {
                MessageBoxEx.Show(this, Properties.Resources.WaveForm_NoDatatoSave, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            using (SaveFileDialog saveFileDlg = new SaveFileDialog())
            {
                saveFileDlg.Filter = Properties.Resources.WaveForm_WaveformDiagram + "(*.wave)|*.wave";
                if (saveFileDlg.ShowDialog() != DialogResult.OK)
                    return;
                SaveChartFile(saveFileDlg.FileName);
            }
        }

        /// <summary>
        /// ZoomReset(0) drops every stored zoom level, back to the full axis range. The bar maxima
        /// go back to 20 because UpdateWaveRatio may have raised them for deep zooms, and then the
        /// bars are synced again.
        /// </summary>
        private void ChartZoomReset()
        {
            chartWave.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chartWave.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
            trackBarRatioX.Maximum = 20;
            trackBarRatioY.Maximum = 20;
            UpdateWaveRatio();
        }

        private void btnMaxWave_Click(object sender, EventArgs e)
        {
            ChartZoomReset();
        }

        /// <summary>
        /// Halves the visible span on each axis around the current centre. Example: X view 0..1000
        /// with no zoom (Size NaN) gives span 500 and pos 500 - 250 = 250, so the view becomes
        /// 250..750. The span never drops below 4, and both values are truncated to int before
        /// zooming.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            var axisX = chartWave.ChartAreas[0].AxisX;
            double ratio;
            // An unzoomed axis has a NaN ScaleView.Size, so the span comes from the view limits
            // instead.
            if (double.IsNaN(axisX.ScaleView.Size))
            {
                ratio = (axisX.ScaleView.ViewMaximum - axisX.ScaleView.ViewMinimum) / 2;
            }
            else
            {
                ratio = axisX.ScaleView.Size / 2;
            }
            if (ratio < 4)
                ratio = 4;
            double pos = (axisX.ScaleView.ViewMaximum + axisX.ScaleView.ViewMinimum) / 2 - ratio / 2;
            axisX.ScaleView.Zoom((int)pos, (int)ratio, DateTimeIntervalType.Number);

            var axisY = chartWave.ChartAreas[0].AxisY;
            if (double.IsNaN(axisY.ScaleView.Size))
            {
                ratio = (axisY.ScaleView.ViewMaximum - axisY.ScaleView.ViewMinimum) / 2;
            }
            else
            {
                ratio = axisY.ScaleView.Size / 2;
            }
            if (ratio < 4)
                ratio = 4;
            pos = (axisY.ScaleView.ViewMaximum + axisY.ScaleView.ViewMinimum) / 2 - ratio / 2;
            axisY.ScaleView.Zoom((int)pos, (int)ratio, DateTimeIntervalType.Number);
            
            UpdateWaveRatio();
        }

        /// <summary>
        /// Doubles the visible span about the centre, only on an axis that is already zoomed.
        /// Example: view 250..750 (Size 500) gives span 1000 and pos 500 - 500 = 0. If X is not
        /// zoomed it returns without touching Y, and if Y is not zoomed it returns before
        /// UpdateWaveRatio.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            var axisX = chartWave.ChartAreas[0].AxisX;
            if (double.IsNaN(axisX.ScaleView.Size))
                return;

            double ratio = axisX.ScaleView.Size * 2;
            double pos = (axisX.ScaleView.ViewMaximum + axisX.ScaleView.ViewMinimum) / 2 - ratio / 2;
            axisX.ScaleView.Zoom((int)pos, (int)ratio, DateTimeIntervalType.Number);

            var axisY = chartWave.ChartAreas[0].AxisY;
            if (double.IsNaN(axisY.ScaleView.Size))
                return;

            ratio = axisY.ScaleView.Size * 2;
            pos = (axisY.ScaleView.ViewMaximum + axisY.ScaleView.ViewMinimum) / 2 - ratio / 2;
            axisY.ScaleView.Zoom((int)pos, (int)ratio, DateTimeIntervalType.Number);
            
            UpdateWaveRatio();
        }

        /// <summary>
        /// Turns on conditional triggering and shows the sample interval with the value 1. The
        /// disable handler below shows 16 instead.
        /// </summary>
        private void btnEnableConditionWave_Click(object sender, EventArgs e)
        {
            FactoryWaveform.Instance.Condition.Enable = true;
            ShowSampleInterval(true, 1);
            UpdateUi();
        }

        private void btnUnEnableConditionWave_Click(object sender, EventArgs e)
        {
            FactoryWaveform.Instance.Condition.Enable = false;
            ShowSampleInterval(true, 16);
            UpdateUi();
        }

        private void btnSettingWave_Click(object sender, EventArgs e)
        {
            WaveOptionSettingForm dlgOption = new WaveOptionSettingForm();
            if (dlgOption.ShowDialog() == DialogResult.OK)
            {
                UpdateUi();
            }
        }
        /// <summary>
        /// Fills the trigger combos, the condition A/B combos and the monitor grid from
        /// FactoryWaveform.Instance. The three condition panels have Visible bound to
        /// Condition.Enable.
        /// </summary>
        private void LoadProperty()
        {
            // The slider takes the stored sampling interval only when the factory collection has
            // entries.
            if (FactoryWaveform.Instance.FactoryCollection.Count > 0)
            {
                sliderCycle.Value = Kernel.Instance.WaveManager.SamplingInterval;
            }

            // 触发位置
            cmbTriggerPosition.DisplayMember = "Description";
            cmbTriggerPosition.DataSource = FactoryWaveform.Instance.TriggerPositionSelection;
            // 单次执行条件
            cmbSingleTrigger.DisplayMember = "Description";
            cmbSingleTrigger.DataSource = FactoryWaveform.Instance.SingleTriggerSelection;
            // 触发条件
            cmbTriggerConditions.DisplayMember = "Description";
            cmbTriggerConditions.DataSource = FactoryWaveform.Instance.TriggerConditionSelection;

            // 触发条件A下拉框数据源
            List<Waveform> dataSource = new List<Waveform>();
            foreach (Waveform wav in FactoryWaveform.Instance.FactoryCollection)
            {
                dataSource.Add(wav);
            }
            cmbContidionObjA.DisplayMember = "Name";
            cmbContidionObjA.DataSource = dataSource;
            // A：触发条件滤波方式
            List<WaveformSelection> dataFilter = new List<WaveformSelection>();
            foreach (WaveformSelection select in FactoryWaveform.Instance.FilterSelection)
            {
                dataFilter.Add(select);
            }
            cmbConditionFilterA.DisplayMember = "Description";
            cmbConditionFilterA.DataSource = dataFilter;
            // A:触发条件边沿
            List<WaveformSelection> dataSlope = new List<WaveformSelection>();
            foreach (WaveformSelection slope in FactoryWaveform.Instance.SlopeSelection)
            {
                dataSlope.Add(slope);
            }
            cmbConditionSlopeA.DisplayMember = "Description";
            cmbConditionSlopeA.DataSource = dataSlope;

            // 触发条件B下拉框数据源
            List<Waveform> dataSourceB = new List<Waveform>();
            foreach (Waveform wav in FactoryWaveform.Instance.FactoryCollection)
            {
                dataSourceB.Add(wav);
            }
            cmbContidionObjB.DisplayMember = "Name";
            cmbContidionObjB.DataSource = dataSourceB;
            // B：触发条件滤波方式
            List<WaveformSelection> dataFilterB = new List<WaveformSelection>();
            foreach (WaveformSelection select in FactoryWaveform.Instance.FilterSelection)
            {
                dataFilterB.Add(select);
            }
            cmbConditionFilterB.DisplayMember = "Description";
            cmbConditionFilterB.DataSource = dataFilterB;
            // B:触发条件边沿
            List<WaveformSelection> dataSlopeB = new List<WaveformSelection>();
            foreach (WaveformSelection slope in FactoryWaveform.Instance.SlopeSelection)
            {
                dataSlopeB.Add(slope);
            }
            cmbConditionSlopeB.DisplayMember = "Description";
            cmbConditionSlopeB.DataSource = dataSlopeB;
            // 监视数据列表
            dataGridViewX1.AutoGenerateColumns = false;
            dataGridViewX1.DataSource = FactoryWaveform.Instance.FactoryCollection;

            epCommon.DataBindings.Add("Visible", FactoryWaveform.Instance.Condition, "Enable");
            epConditionA.DataBindings.Add("Visible", FactoryWaveform.Instance.Condition, "Enable");
            epConditionB.DataBindings.Add("Visible", FactoryWaveform.Instance.Condition, "Enable");
            dataGridViewX1.BackgroundColor = Color.FromArgb(207, 221, 238);
        }

        /// <summary>
        /// The cast to byte keeps only the low 8 bits of the slider value.
        /// </summary>
        private void sliderCycle_ValueChanged(object sender, EventArgs e)
        {
            ShowSampleInterval(FactoryWaveform.Instance.Condition.Enable, sliderCycle.Value);
            Kernel.Instance.WaveManager.SamplingInterval = (byte)sliderCycle.Value;
        }

        /// <summary>
        /// Blocks edits on rows outside the bound List&lt;Waveform&gt; and on columns 0 and 1. The
        /// address column (4) is editable only for rows with IsCustomAddress set.
        /// </summary>
        private void dataGridViewX1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            List<Waveform> dataSource = dataGridViewX1.DataSource as List<Waveform>;
            if (dataSource == null || e.RowIndex >= dataSource.Count)
            {
                e.Cancel = true;
                return;
            }
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1)
            {
                e.Cancel = true;
                return;
            }
            if (e.ColumnIndex == 4)
            {
                if (!dataSource[e.RowIndex].IsCustomAddress)
                {
                    e.Cancel = true;
                }
            }
        }

        private void dataGridViewX1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Turns the typed text into the stored value for the scale (2), address (4) and collect
        /// (3) columns. It sets ParsingApplied for every column, so the grid does no conversion of
        /// its own.
        /// </summary>
        private void dataGridViewX1_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            List<Waveform> dataSource = dataGridViewX1.DataSource as List<Waveform>;
            if (dataSource == null)
            {
                return;
            }
            
            if (e.ColumnIndex == 2)
            {
                double scale;
                // The scale keeps its sign and is clamped to a magnitude of 0.001..1000. Examples:
                // "0.0001" gives 0.001, "-5000" gives -1000, and "0" gives -0.001 because zero
                // takes the negative branch. Text that does not parse cancels the edit.
                if (double.TryParse((string)e.Value, out scale))
                {
                    if (scale>0)
                    {
                        if (scale<0.001)
                        {
                            scale = 0.001;
                        }else if (scale>1000)
                        {
                            scale = 1000;
                        }
                    }else{
                        if (scale>-0.001)
                        {
                            scale = -0.001;
                        }
                        else if (scale < -1000)
                        {
                            scale = -1000;
                        }
                    }
                    e.Value = scale;
                }
                else
                    dataGridViewX1.CancelEdit();
            }
            if (e.ColumnIndex == 4)
            {
                int address;
                // AllowHexSpecifier accepts bare hex digits only, with no "0x" prefix. For example
                // "1A2B" gives 6699, and "FFFFFFFF" gives -1.
                if (int.TryParse((string)e.Value, System.Globalization.NumberStyles.AllowHexSpecifier, null, out address))
                {
                    e.Value = address;
                }
                else
                    dataGridViewX1.CancelEdit();
            }
            if (e.ColumnIndex == 3)
            {
                // Checking a row is allowed only if the DataBits of all enabled waveforms plus
                // this row's stay within 64. Example: three enabled 16-bit rows (48) plus a 32-bit
                // row gives 80, so the box is reset and a notice shown. Unchecking is passed
                // through unchanged.
                if ((bool)e.Value)
                {
                    int totalSelected = 0;
                    foreach (var wav in dataSource)
                    {
                        if (wav.EnableCollect)
                        {
                            totalSelected += wav.DataBits;
                        }
                    }
                    if (totalSelected + dataSource[e.RowIndex].DataBits > 64)
                    {
                        e.Value = false;
                        dataGridViewX1.CancelEdit();
                        MessageBoxEx.Show(this, Properties.Resources.WaveForm_WavDatBitsNotExceed64, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }else{
                        e.Value = true;
                    }
                }
            }
            e.ParsingApplied = true;
        }

        private void dataGridViewX1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        /// <summary>
        /// Commits the checkbox column as soon as it is clicked, so CellParsing and its 64-bit
        /// check run at once rather than when the cell loses focus.
        /// </summary>
        private void dataGridViewX1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex != 3)  //仅对此列响应
                return;
            //提交修改
            dataGridViewX1.EndEdit(DataGridViewDataErrorContexts.Parsing);
        }

        /// <summary>
        /// All three slider handlers apply a change only when the value differs from the last
        /// applied grade.
        /// </summary>
        private void sliderSmooth_MouseUp(object sender, MouseEventArgs e)
        {
            if (lastSmoothGrade != sliderSmooth.Value)
                ChangeSmoothGrade();
        }

        private void sliderSmooth_DecreaseButtonClick(object sender, EventArgs e)
        {
            if (lastSmoothGrade != sliderSmooth.Value)
                ChangeSmoothGrade();
        }

        private void sliderSmooth_IncreaseButtonClick(object sender, EventArgs e)
        {
            if (lastSmoothGrade != sliderSmooth.Value)
                ChangeSmoothGrade();
        }
        /// <summary>
        /// Records the applied grade, shows it on the slider and sets every monitored waveform's
        /// SmoothGrade to four times the slider value (slider 3 gives 12).
        /// </summary>
        private void ChangeSmoothGrade()
        {
            lastSmoothGrade = sliderSmooth.Value;
            sliderSmooth.Text = sliderSmooth.Value.ToString();

            var collection = Kernel.Instance.WaveManager.MonitorCollection;
            foreach (Waveform wav in collection)
            {
                wav.SmoothGrade = sliderSmooth.Value*4;
            }
        }
        #endregion ToolStrip

        /// <summary>
        /// Moving the splitter changes the space left for the chart, so the layout is redone.
        /// </summary>
        private void expandableSplitter1_LocationChanged(object sender, EventArgs e)
        {
            WaveForm_Resize(this, null);
        }

        /// <summary>
        /// The chart spans from its left edge to the splitter, and its height is the form height
        /// less 80. The two Y bars each get half of the chart height less 130 and stack with a 30
        /// px gap; for example, a chart height of 530 gives two 200 px bars. The X bars each get
        /// half of the chart width less 70 and sit side by side 20 px apart, each with its label
        /// centred 8 px above.
        /// </summary>
        private void WaveForm_Resize(object sender, EventArgs e)
        {
            chartWave.Width = expandableSplitter1.Location.X - chartWave.Location.X;
            chartWave.Height = this.Height - 80;

            trackBarPosY.Height = (chartWave.Height - 130) / 2;
            trackBarRatioY.Height = trackBarPosY.Height;
            trackBarPosY.Location = new Point(chartWave.Location.X -26, chartWave.Location.Y + 70);
            trackBarRatioY.Location = new Point(trackBarPosY.Location.X, trackBarPosY.Location.Y + trackBarPosY.Height + 30);
            labelPosY.Location = new Point(labelPosY.Location.X, trackBarPosY.Location.Y + trackBarPosY.Height + 10);
            labelRatioY.Location = new Point(labelRatioY.Location.X, trackBarRatioY.Location.Y + trackBarRatioY.Height + 10);

            trackBarRatioX.Width = (chartWave.Width - 70) / 2;
            trackBarPosX.Width = trackBarRatioX.Width;
            trackBarRatioX.Location = new Point(chartWave.Location.X + 40, chartWave.Location.Y + chartWave.Height - 5);
            trackBarPosX.Location = new Point(trackBarRatioX.Location.X + trackBarRatioX.Width + 20, chartWave.Location.Y + chartWave.Height - 5);
            labelPosX.Location = new Point(trackBarPosX.Location.X + (trackBarPosX.Width-labelPosX.Width)/2, trackBarPosX.Location.Y - 8);
            labelRatioX.Location = new Point(trackBarRatioX.Location.X + (trackBarRatioX.Width - labelRatioX.Width) / 2, trackBarRatioX.Location.Y - 8);
        }

        /// <summary>
        /// Sets the track bars from the axis views. Ratio = full range / visible size. Position =
        /// percent of the scrollable distance, clamped to the bar limits. Example: X 0..1000, Size
        /// 250, Position 375 gives ratio 4 and position 375*100/750 = 50.
        /// </summary>
        private void UpdateWaveRatio() 
        {
            var axisX = this.chartWave.ChartAreas[0].AxisX;
            var axisY = this.chartWave.ChartAreas[0].AxisY;
            //重新设置X轴控制条
            if (double.IsNaN(axisX.ScaleView.Size) || axisX.Maximum - axisX.Minimum <= axisX.ScaleView.Size)
            {
                trackBarRatioX.Value = trackBarRatioX.Minimum;
                trackBarPosX.Value = (trackBarPosX.Maximum + trackBarPosX.Minimum) / 2;
            }
            else
            {
                double ratio = (axisX.Maximum - axisX.Minimum) / axisX.ScaleView.Size;
                // The maximum is raised first so the Value assignment stays within the bar's
                // range.
                if (ratio > trackBarRatioX.Maximum)
                {
                    trackBarRatioX.Maximum = (int)(ratio);
                }
                trackBarRatioX.Value = (int)(ratio);
                double pos = (axisX.ScaleView.Position - axisX.Minimum) * 100 / (axisX.Maximum - axisX.Minimum - axisX.ScaleView.Size);
                if (pos > trackBarPosX.Maximum)
                    pos = trackBarPosX.Maximum;
                if (pos < trackBarPosX.Minimum)
                    pos = trackBarPosX.Minimum;

                trackBarPosX.Value = (int)pos;
            }

            //重新设置Y轴控制条
            if (double.IsNaN(axisY.ScaleView.Size) || axisY.Maximum - axisY.Minimum <= axisY.ScaleView.Size)
            {
                trackBarRatioY.Value = trackBarRatioY.Minimum;
                trackBarPosY.Value = (trackBarPosY.Maximum + trackBarPosY.Minimum) / 2;
                return;
            }
            else
            {
                double ratio = (axisY.Maximum - axisY.Minimum) / axisY.ScaleView.Size;
                if (ratio > trackBarRatioY.Maximum)
                {
                    trackBarRatioY.Maximum = (int)(ratio);
                }
                trackBarRatioY.Value = (int)(ratio);
                double pos = (axisY.ScaleView.Position - axisY.Minimum) * 100 / (axisY.Maximum - axisY.Minimum - axisY.ScaleView.Size);
                if (pos > trackBarPosY.Maximum)
                    pos = trackBarPosY.Maximum;
                if (pos < trackBarPosY.Minimum)
                    pos = trackBarPosY.Minimum;

                trackBarPosY.Value = (int)pos;
            }
        }

        private void chartWave_DoubleClick(object sender, EventArgs e)
        {
            ChartZoomReset();
        }

        private void chartWave_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            UpdateWaveRatio();
        }

        /// <summary>
        /// Shows the chart cursor's X and Y positions in the status strip as "(x,y)".
        /// </summary>
        private void chart1_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            tsslPos.Text = string.Format("({0},{1})", this.chartWave.ChartAreas[0].CursorX.Position,
                this.chartWave.ChartAreas[0].CursorY.Position);
        }

        /// <summary>
        /// Reverses the position mapping of UpdateWaveRatio: the bar value is read as a percent of
        /// the scrollable distance. Example: range 0..1000, Size 250 and value 50 scroll to 375.
        /// </summary>
        private void trackBarPosX_Scroll(object sender, EventArgs e)
        {
            var axisX = chartWave.ChartAreas[0].AxisX;
            double pos = (axisX.Maximum - axisX.Minimum - axisX.ScaleView.Size) * trackBarPosX.Value / 100;
            axisX.ScaleView.Scroll(((int)pos) + (int)axisX.Minimum);
        }

        private void trackBarPosY_Scroll(object sender, EventArgs e)
        {
            var axisY = chartWave.ChartAreas[0].AxisY;
            double pos = (axisY.Maximum - axisY.Minimum - axisY.ScaleView.Size) * trackBarPosY.Value / 100;
            axisY.ScaleView.Scroll(((int)pos) + (int)axisY.Minimum);
        }

        /// <summary>
        /// At the minimum value the zoom is reset. Otherwise the visible span becomes range / value
        /// around the current centre; for example, range 0..1000 with value 4 gives span 250 at
        /// 375..625. The bars are resynced on mouse-up, not while scrolling.
        /// </summary>
        private void trackBarRatioX_Scroll(object sender, EventArgs e)
        {
            var axisX = chartWave.ChartAreas[0].AxisX;
            if (trackBarRatioX.Value == trackBarRatioX.Minimum)
            {
                axisX.ScaleView.ZoomReset(0);
                return;
            }
            double ratio = (axisX.Maximum - axisX.Minimum) / trackBarRatioX.Value;
            double pos = (axisX.ScaleView.ViewMinimum + axisX.ScaleView.ViewMaximum) / 2 - ratio / 2;
            axisX.ScaleView.Zoom((int)pos, (int)ratio, DateTimeIntervalType.Number);
        }

        private void trackBarRatioY_Scroll(object sender, EventArgs e)
        {
            var axisY = chartWave.ChartAreas[0].AxisY;
            if (trackBarRatioY.Value == trackBarRatioY.Minimum)
            {
                axisY.ScaleView.ZoomReset(0);
                return;
            }
            double ratio = (axisY.Maximum - axisY.Minimum) / trackBarRatioY.Value;
            double pos = (axisY.ScaleView.ViewMinimum + axisY.ScaleView.ViewMaximum) / 2 - ratio / 2;
            axisY.ScaleView.Zoom((int)pos, (int)ratio, DateTimeIntervalType.Number);
        }


        private void trackBarRatioX_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateWaveRatio();
        }

        private void trackBarRatioY_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateWaveRatio();
        }

        /// <summary>
        /// Asks for a .wave file and parses it with LoadChartFile, warning and stopping if that
        /// fails. It then fits the axes to what was loaded and puts the file name in the title.
        /// </summary>
        private void buttonLoadWave_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = Properties.Resources.WaveForm_WaveformDiagram + "(*.wave)|*.wave";
                dlg.Multiselect = false;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                if (!File.Exists(dlg.FileName))
                    return;
                if (!LoadChartFile(dlg.FileName))//解析文件
                {
                    MessageBoxEx.Show(this, Properties.Resources.WaveForm_WaveformLoadFail, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;

                }
                // X runs from 0 to the longest series' point count, but never less than 100; for
                // example, a 50-point series still gives 0..100. Y runs over the first Y value of
                // all points.
                double minX = 0, maxX = 100;
                double minY = double.MaxValue, maxY = double.MinValue;
                foreach (Series series in chartWave.Series)
                {
                    DataPointCollection points = series.Points;
                    if (points.Count > maxX)
                    {
                        maxX = points.Count;
                    }
                    foreach (DataPoint point in points)
                    {
                        if (point.YValues[0] > maxY)
                        {
                            maxY = point.YValues[0];
                        }
                        if (point.YValues[0] < minY)
                        {
                            minY = point.YValues[0];
                        }
                    }
                }
                //显示数据
                chartHelper.SetRangeAxisX(minX, maxX);
                // With no points, or all points equal, minY is not below maxY, so Y falls back to
                // 0..100.
                if (minY < maxY)
                {
                    chartHelper.SetRangeAxisY(minY, maxY);
                }
                else
                {
                    chartHelper.SetRangeAxisY(0,100);
                }
                this.Text = Properties.Resources.WavePreviewForm_PreviewWaveForm + "-" + Path.GetFileName(dlg.FileName);
            }
        }
    }
}
