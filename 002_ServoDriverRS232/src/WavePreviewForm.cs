/*
 * Shows a saved waveform file in a chart and lets the user zoom and pan it. LoadWave reads the XML
 * file through LoadChartFile, which fills the chart's series and colours, and then sets both axis
 * ranges from the loaded points. After that, the zoom buttons, the chart's own cursor selection
 * and four track bars all drive the same two axis ScaleViews. UpdateWaveRatio copies the current
 * view back into the track bars, so any code that zooms the chart directly should call it
 * afterwards to keep the bars in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Xml.Serialization;

using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    public partial class WavePreviewForm : Office2007Form
    {
        /// <summary>
        /// Built in the constructor on chartWave; LoadWave uses it to set the axis ranges.
        /// </summary>
        ChartHelper chartHelper;

        public WavePreviewForm()
        {
            InitializeComponent();

            // Replaces the designer's fixed label and button texts with resource strings, so the
            // displayed language follows the resource set.
            labelPosY.Text = Properties.Resources.WaveForm_Position;
            labelRatioY.Text = Properties.Resources.WaveForm_Multiple;
            labelPosX.Text = Properties.Resources.WaveForm_Position;
            labelRatioX.Text = Properties.Resources.WaveForm_Multiple;

            rbmcOperateWave.RibbonTabText = Properties.Resources.WavePreviewForm_ActionParameters;
            ribbonBar9.Text = Properties.Resources.WaveForm_OperWaveform;
            btnMaxWave.Text = Properties.Resources.WaveForm_RawView;
            btnZoomIn.Text = Properties.Resources.WaveForm_Magnify;
            btnZoomOut.Text = Properties.Resources.WaveForm_Shrink;
            // Placeholder only; LoadChartFile overwrites this label with just the computed value
            // and " ms".
            labelCycle.Text = Properties.Resources.WavePreviewForm_SamplingPeriod + ": 1 ms";

            this.Text = Properties.Resources.WavePreviewForm_WaveformPreview;
            chartHelper = new ChartHelper(chartWave);
        }

        public void LoadWave(string fileName)
        {
            // A null, empty or blank name leaves the form as it is, with no file read.
            if (string.IsNullOrWhiteSpace(fileName))
                return;

            bool result = LoadChartFile(fileName);
            if (!result)
                this.Close();

            // X starts at 0..100 and grows to the longest series' point count, because points are
            // added at X = 0, 1, 2, .... Y starts inverted (min = MaxValue, max = MinValue) so the
            // first point sets both bounds.
            double minX = 0, maxX = 100, minY = double.MaxValue, maxY = double.MinValue;
            DataPointCollection points;
            foreach (Series item in chartWave.Series)
            {
                points = item.Points;

                if (points.Count > maxX)
                    maxX = points.Count;

                // Only the first Y value of each point is used, matching the single Y value that
                // LoadChartFile adds per point.
                foreach (DataPoint p in points)
                {
                    if (p.YValues[0] > maxY)
                        maxY = p.YValues[0];
                    if (p.YValues[0] < minY)
                        minY = p.YValues[0];

                }
            }

            chartHelper.SetRangeAxisX(minX, maxX);
            // If there are no points, minY stays above maxY; if every value is equal, the two are
            // the same. In both cases the axis falls back to 0..100 instead of getting an empty or
            // inverted range.
            if (minY < maxY)
                chartHelper.SetRangeAxisY(minY, maxY);
            else
                chartHelper.SetRangeAxisY(0, 100);

            this.Text = Properties.Resources.WavePreviewForm_PreviewWaveForm + "-" + Path.GetFileName(fileName);
        }

        private bool LoadChartFile(string fileName)
        {
            try
            {
                // Expects an XML-serialized WaveformFileFormat. A missing file, bad XML or a bad
                // colour string throws and is handled by the catch below.
                XmlSerializer xmlSerial = new XmlSerializer(typeof(WaveformFileFormat));
                using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    WaveformFileFormat fileFormat = xmlSerial.Deserialize(fs) as WaveformFileFormat;

                    // Colour fields are HTML-style strings such as "#RRGGBB" or named colours,
                    // converted with ColorTranslator.FromHtml.
                    this.chartWave.ChartAreas[0].BackColor = ColorTranslator.FromHtml(fileFormat.BackColor);
                    this.chartWave.ChartAreas[0].AxisX.MajorGrid.LineColor = ColorTranslator.FromHtml(fileFormat.MajorGridColorX);
                    this.chartWave.ChartAreas[0].AxisY.MajorGrid.LineColor = ColorTranslator.FromHtml(fileFormat.MajorGridColorY);

                    // A period below 1 is raised to 1 before the label value is computed.
                    if (fileFormat.Period < 1) fileFormat.Period = 1;
                    // Multiplies, adds 0.00005, then truncates to three decimals. For example,
                    // Period 12 gives 0.99999996 + 0.00005 = 1.00004996, then int(1000.04996) =
                    // 1000, then 1.0, shown as "1 ms".
                    double aa = fileFormat.Period * 0.08333333 + 0.00005;
                    aa = (int)(aa * 1000);
                    aa /= 1000;
                    this.labelCycle.Text = aa.ToString() + " ms";

                    // 初始化
                    foreach (var item in this.chartWave.Series)
                    {
                        // Every series is first disabled, unlabelled and emptied, so series that
                        // are not in the new file do not keep data or a legend entry from an
                        // earlier load.
                        item.Enabled = false;
                        item.LegendText = null;
                        item.Points.Clear();
                    }

                    int seriesIndex = 0;
                    // File waveforms fill the chart series in order from index 0. The designer
                    // creates eight series, so a ninth entry throws on Series[8] and goes to the
                    // catch, which returns false.
                    foreach (var item in fileFormat.WaveformSaved)
                    {
                        this.chartWave.Series[seriesIndex].Enabled = true;
                        this.chartWave.Series[seriesIndex].LegendText = item.Name;
                        this.chartWave.Series[seriesIndex].Color = ColorTranslator.FromHtml(item.LineColor);
                        for (int i = 0; i < item.YValue.Length; i++)
                        {
                            // X is the sample index, so each series is plotted against its
                            // position rather than against time.
                            this.chartWave.Series[seriesIndex].Points.AddXY(i, item.YValue[i]);
                        }
                        seriesIndex++;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The full exception text is written to the log, while the user only sees a short
                // warning box.
                LogManager.WriteLog(LogLevel.Error, "LoadChartFile", Properties.Resources.WaveForm_WaveformLoadFail + ex.ToString());
                MessageBoxEx.Show(this, Properties.Resources.WaveForm_WaveformLoadFail, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        #region 界面重设大小触发事件

        private void WavePreviewForm_Load(object sender, EventArgs e)
        {
            // Runs the layout once on load; the handler does not use sender or e, so passing nulls
            // is fine.
            WavePreviewForm_Resize(null, null);
        }

        private void WavePreviewForm_Resize(object sender, EventArgs e)
        {
            // All sizes come from the form size. For example, Height 500 gives a chart 420 high,
            // and each vertical track bar (420 - 130) / 2 = 145 high, with a 30-pixel gap between
            // them.
            chartWave.Height = this.Height - 80;
            chartWave.Width = this.Width - 44;

            trackBarPosY.Height = (chartWave.Height - 130) / 2;
            trackBarRatioY.Height = trackBarPosY.Height;
            trackBarPosY.Location = new Point(chartWave.Location.X - 26, chartWave.Location.Y + 70);
            trackBarRatioY.Location = new Point(trackBarPosY.Location.X, trackBarPosY.Location.Y + trackBarPosY.Height + 30);
            // Centres each Y label vertically on its track bar and keeps the label's X position
            // from the designer.
            labelPosY.Location = new Point(labelPosY.Location.X, trackBarPosY.Location.Y + (trackBarPosY.Height - labelPosY.Height) / 2);
            labelRatioY.Location = new Point(labelRatioY.Location.X, trackBarRatioY.Location.Y + (trackBarRatioY.Height - labelRatioY.Height) / 2);

            // The two horizontal bars split the chart width, minus 70, equally and sit side by
            // side, 20 pixels apart, just below the chart's bottom edge.
            trackBarRatioX.Width = (chartWave.Width - 70) / 2;
            trackBarPosX.Width = trackBarRatioX.Width;
            trackBarRatioX.Location = new Point(chartWave.Location.X + 40, chartWave.Location.Y + chartWave.Height - 5);
            trackBarPosX.Location = new Point(trackBarRatioX.Location.X + trackBarRatioX.Width + 20, chartWave.Location.Y + chartWave.Height - 5);
            labelPosX.Location = new Point(trackBarPosX.Location.X + (trackBarPosX.Width - labelPosX.Width) / 2, trackBarPosX.Location.Y - 14);
            labelRatioX.Location = new Point(trackBarRatioX.Location.X + (trackBarRatioX.Width - labelRatioX.Width) / 2, trackBarRatioX.Location.Y - 14);
        }
        #endregion

        #region 事件处理函数

        private void chartWave_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            // Shows the chart cursor position, in axis values, in the status bar.
            tsslPos.Text = string.Format("({0},{1})", chartWave.ChartAreas[0].CursorX.Position, chartWave.ChartAreas[0].CursorY.Position);
        }

        /// <summary>
        /// 根据图表显示，更新滚动条的显示
        /// </summary>
        private void UpdateWaveRatio()
        {
            Axis axisX = this.chartWave.ChartAreas[0].AxisX;
            Axis axisY = this.chartWave.ChartAreas[0].AxisY;

            double ratioX;
            // A NaN view size, or a view at least as wide as the axis, means the axis is not
            // zoomed. The ratio bar then goes to its minimum and the position bar to the middle of
            // its range.
            if ((double.IsNaN(axisX.ScaleView.Size))
                || (axisX.Maximum - axisX.Minimum) <= axisX.ScaleView.Size)
            {
                trackBarRatioX.Value = trackBarRatioX.Minimum;
                trackBarPosX.Value = (trackBarPosX.Maximum + trackBarPosX.Minimum) / 2;
            }
            else
            {
                // 设置水平比例
                ratioX = (axisX.Maximum - axisX.Minimum) / axisX.ScaleView.Size;
                // The bar's Maximum is raised when the chart is zoomed further than the bar can
                // show, so setting Value does not go out of range.
                if (ratioX > trackBarRatioX.Maximum)
                    trackBarRatioX.Maximum = (int)ratioX;
                trackBarRatioX.Value = (int)ratioX;
                // 设置可视区域
                double positionX = ((axisX.ScaleView.Position - axisX.Minimum) * 100) / (axisX.Maximum - axisX.Minimum - axisX.ScaleView.Size);
                if (positionX > trackBarPosX.Maximum)
                    positionX = trackBarPosX.Maximum;
                else if (positionX < trackBarPosX.Minimum)
                    positionX = trackBarPosX.Minimum;

                trackBarPosX.Value = (int)positionX;
            }

            double ratioY;
            if ((double.IsNaN(axisY.ScaleView.Size))
                || (axisY.Maximum - axisY.Minimum) <= axisY.ScaleView.Size)
            {
                trackBarRatioY.Value = trackBarRatioY.Minimum;
                trackBarPosY.Value = (trackBarPosY.Maximum + trackBarPosY.Minimum) / 2;
            }
            else
            {
                // 设置垂直比例
                ratioY = (axisY.Maximum - axisY.Minimum) / axisY.ScaleView.Size;
                if (ratioY > trackBarRatioY.Maximum)
                    trackBarRatioY.Maximum = (int)ratioY;
                trackBarRatioY.Value = (int)ratioY;
                // 设置可视区域
                double positionY = ((axisY.ScaleView.Position - axisY.Minimum) * 100) / (axisY.Maximum - axisY.Minimum - axisY.ScaleView.Size);
                if (positionY > trackBarPosY.Maximum)
                    positionY = trackBarPosY.Maximum;
                else if (positionY < trackBarPosY.Minimum)
                    positionY = trackBarPosY.Minimum;

                trackBarPosY.Value = (int)positionY;
            }
        }

        /// <summary>
        /// 重置为原始缩放比例及缩放速率
        /// </summary>
        private void ChartZoomReset()
        {
            // ZoomReset(0) clears every saved zoom step at once, not just the last one.
            this.chartWave.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            this.chartWave.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

            // Puts the ratio bars back to a Maximum of 20. UpdateWaveRatio can raise this again
            // when the chart is zoomed further.
            trackBarRatioX.Maximum = 20;
            trackBarRatioY.Maximum = 20;
            UpdateWaveRatio();
        }

        /// <summary>
        /// 双击恢复缩放原始状态
        /// </summary>
        private void chartWave_DoubleClick(object sender, EventArgs e)
        {
            ChartZoomReset();
        }

        // 原始视图
        private void btnMaxWave_Click(object sender, EventArgs e)
        {
            ChartZoomReset();
        }

        #region 鼠标滚动图表
        /// <summary>
        /// 图表选择范围更改时触发事件，更新滚动条的显示
        /// </summary>
        private void chartWave_SelectionRangeChanged(object sender, CursorEventArgs e)
        {
            UpdateWaveRatio();
        }
        /// <summary>
        /// 拖动位置滚动条事件
        /// </summary>
        private void trackBarPosX_Scroll(object sender, EventArgs e)
        {
            Axis graphAxist = this.chartWave.ChartAreas[0].AxisX;
            // The inverse of the percentage in UpdateWaveRatio. For example, axis 0..1000, view
            // size 250 and bar value 40 give 750 * 40 / 100 = 300. Both terms are cut to int
            // before scrolling.
            double position = (graphAxist.Maximum - graphAxist.Minimum - graphAxist.ScaleView.Size) * trackBarPosX.Value / 100;
            graphAxist.ScaleView.Scroll(((int)position + (int)graphAxist.Minimum));
        }
        /// <summary>
        /// 拖动位置滚动条事件
        /// </summary>
        private void trackBarPosY_Scroll(object sender, EventArgs e)
        {
            Axis graphAxist = this.chartWave.ChartAreas[0].AxisY;
            double position = (graphAxist.Maximum - graphAxist.Minimum - graphAxist.ScaleView.Size) * trackBarPosY.Value / 100;
            graphAxist.ScaleView.Scroll(((int)position + (int)graphAxist.Minimum));
        }
        /// <summary>
        /// 拖动放缩比例滚动条事件
        /// </summary>
        private void trackBarRatioX_Scroll(object sender, EventArgs e)
        {
            Axis axis = this.chartWave.ChartAreas[0].AxisX;
            // At the minimum the zoom is removed completely. Otherwise the view size becomes the
            // axis range divided by the bar value, centred on the current view.
            if (trackBarRatioX.Value == trackBarRatioX.Minimum)
                axis.ScaleView.ZoomReset(0);
            else
            {
                double dSize = ((axis.Maximum - axis.Minimum) / trackBarRatioX.Value);
                // For example, axis 0..1000 at value 4 gives size 250. If the view currently spans
                // 0..1000, its centre is 500, so the new view starts at 375.
                double dPos = ((axis.ScaleView.ViewMinimum + axis.ScaleView.ViewMaximum) / 2) - (dSize / 2);
                axis.ScaleView.Zoom((int)dPos, (int)dSize, DateTimeIntervalType.Number); //轴缩放
            }
        }

        /// <summary>
        /// 拖动放缩比例滚动条事件
        /// </summary>
        private void trackBarRatioY_Scroll(object sender, EventArgs e)
        {
            Axis axis = this.chartWave.ChartAreas[0].AxisY;
            if (trackBarRatioY.Value == trackBarRatioY.Minimum)
                axis.ScaleView.ZoomReset(0);
            else
            {
                double dSize = ((axis.Maximum - axis.Minimum) / trackBarRatioY.Value);
                double dPos = ((axis.ScaleView.ViewMinimum + axis.ScaleView.ViewMaximum) / 2) - (dSize / 2);
                axis.ScaleView.Zoom((int)dPos, (int)dSize, DateTimeIntervalType.Number); //轴缩放
            }
        }
        #endregion

        private void chartWave_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            // Only data-point hits get a tooltip, giving that point's X and first Y value.
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                DataPoint pp = e.HitTestResult.Object as DataPoint;//这段代码主要为序列上具体的某一点
                e.Text = "X:" + pp.XValue.ToString() + Environment.NewLine + "Y:" + pp.YValues[0].ToString();
            }
        }

        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            double dSize, dPos;
            Axis axisX = this.chartWave.ChartAreas[0].AxisX;
            // When the axis is not zoomed, half of the visible range is used; otherwise half of
            // the current view size. The result is never below 4, and the view stays centred on
            // the current middle.
            if (double.IsNaN(axisX.ScaleView.Size))
                dSize = (axisX.ScaleView.ViewMaximum - axisX.ScaleView.ViewMinimum) / 2;
            else
                dSize = axisX.ScaleView.Size / 2;
            if (dSize < 4) dSize = 4;
            dPos = ((axisX.ScaleView.ViewMaximum + axisX.ScaleView.ViewMinimum) / 2) - (dSize / 2);
            axisX.ScaleView.Zoom((int)dPos, (int)dSize, DateTimeIntervalType.Number); //轴缩放

            Axis axisY = this.chartWave.ChartAreas[0].AxisY;
            if (double.IsNaN(axisY.ScaleView.Size))
                dSize = (axisY.ScaleView.ViewMaximum - axisY.ScaleView.ViewMinimum) / 2;
            else
                dSize = axisY.ScaleView.Size / 2;
            if (dSize < 4) dSize = 4;
            dPos = ((axisY.ScaleView.ViewMaximum + axisY.ScaleView.ViewMinimum) / 2) - (dSize / 2);
            axisY.ScaleView.Zoom((int)dPos, (int)dSize, DateTimeIntervalType.Number); //轴缩放

            // Zooming through ScaleView.Zoom here does not move the track bars, so they are synced
            // afterwards.
            UpdateWaveRatio();
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            double dSize, dPos;
            Axis axisX = this.chartWave.ChartAreas[0].AxisX;
            // If X is not zoomed, the method returns at once and neither Y nor the track bars
            // change. Likewise, an unzoomed Y returns before UpdateWaveRatio, after X has already
            // been widened.
            if (double.IsNaN(axisX.ScaleView.Size)) return;
            // Doubles the view around its centre. For example, a view of 375..625 (size 250)
            // becomes size 500 starting at 250.
            dSize = axisX.ScaleView.Size * 2;
            dPos = ((axisX.ScaleView.ViewMaximum + axisX.ScaleView.ViewMinimum) / 2) - (dSize / 2);
            axisX.ScaleView.Zoom((int)dPos, (int)dSize, DateTimeIntervalType.Number); //轴缩放

            Axis axisY = this.chartWave.ChartAreas[0].AxisY;
            if (double.IsNaN(axisY.ScaleView.Size)) return;
            dSize = axisY.ScaleView.Size * 2;
            dPos = ((axisY.ScaleView.ViewMaximum + axisY.ScaleView.ViewMinimum) / 2) - (dSize / 2);
            axisY.ScaleView.Zoom((int)dPos, (int)dSize, DateTimeIntervalType.Number); //轴缩放

            UpdateWaveRatio();
        }

        #endregion
    }

}
