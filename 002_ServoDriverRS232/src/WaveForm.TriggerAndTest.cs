/*
 * Gives the waveform window its file replay, trigger setup and automated test run. LoadChartFile
 * rebuilds the chart series from a saved XML file. It also rewrites the shared FactoryWaveform
 * collection so that the waveforms matched from the file become the monitored set. The trigger
 * methods copy values between the combo boxes or text boxes and the shared
 * FactoryWaveform.Instance.Condition. A test run follows a fixed order: the start button writes
 * drive parameters, starts collection and then sets parameter 9/2 to 1. A background thread then
 * polls 9/2 until the drive clears it, and finishes on the UI thread by restoring the controls,
 * stopping collection and reloading parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using System.IO;

namespace ServoDriverRS232
{
    public partial class WaveForm : Office2007Form
    {
        /// <summary>
        /// 根据波形文件加载波形数据
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool LoadChartFile(string fileName)
        {
            try
            {
                // Any failure from here on, such as a missing file, bad XML or a bad colour
                // string, ends in the catch branch, which logs it, shows a message and returns
                // false.
                XmlSerializer serializer = new XmlSerializer(typeof(WaveformFileFormat));
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    WaveformFileFormat waveformFile;
                    waveformFile = serializer.Deserialize(fs) as WaveformFileFormat;


                    chartWave.ChartAreas[0].BackColor = ColorTranslator.FromHtml(waveformFile.BackColor);
                    chartWave.ChartAreas[0].AxisX.MajorGrid.LineColor = ColorTranslator.FromHtml(waveformFile.MajorGridColorX);
                    chartWave.ChartAreas[0].AxisY.MajorGrid.LineColor = ColorTranslator.FromHtml(waveformFile.MajorGridColorY);
                    // A stored period below 1 is raised to 1 before it reaches the slider, so a
                    // file holding 0 or a negative value still loads.
                    if (waveformFile.Period < 1)
                        waveformFile.Period = 1;
                    sliderCycle.Value = waveformFile.Period;
                    // The slider handler is called directly because setting Value in code is not
                    // relied on to apply the period to the chart.
                    sliderCycle_ValueChanged(null, null);


                    // Every series is hidden and emptied first, so series the file does not use
                    // stay hidden instead of showing the previous data.
                    foreach (Series series in chartWave.Series)
                    {
                        series.Enabled = false;
                        series.LegendText = null;
                        series.Points.Clear();
                    }

                    // Collection is switched off for all waveforms first. This matters for the
                    // custom-address lookup below, which treats a waveform that is not collecting
                    // as free to take.
                    foreach (Waveform wf in FactoryWaveform.Instance.FactoryCollection)
                    {
                        wf.EnableCollect = false;
                    }

                    int count = 0;
                    foreach (WaveformSaveFormat save in waveformFile.WaveformSaved)
                    {
                        // Series are filled by position. The Nth saved waveform goes into chart
                        // series N, so the file must not hold more waveforms than the chart has
                        // series, or the index throws and the load fails.
                        chartWave.Series[count].Enabled = true;
                        chartWave.Series[count].LegendText = save.Name;
                        chartWave.Series[count].Color = ColorTranslator.FromHtml(save.LineColor);
                        // The sample index becomes the X value. A saved array of 500 values plots
                        // at X = 0..499.
                        for (int i = 0; i < save.YValue.Length; i++)
                        {
                            chartWave.Series[count].Points.AddXY(i, save.YValue[i]);
                        }

                        Waveform wav = null;

                        //波形被选中，加载波形文件数据
                        foreach (Waveform item in FactoryWaveform.Instance.FactoryCollection)
                        {
                            if (item.Name == save.Name)
                            {
                                wav = item;
                                break;
                            }
                        }

                        // When no waveform has the saved name and the name holds "0x", the first
                        // custom-address waveform not yet collecting is reused. Its address is
                        // parsed from the name as hexadecimal, for example "0x1A2" gives 418.
                        // Because matched waveforms are set to collect, each later custom name
                        // takes a different slot.
                        if (wav == null && save.Name.Contains("0x"))
                        {
                            //采集变量中没有，自定义地址，加载
                            foreach (Waveform item in FactoryWaveform.Instance.FactoryCollection)
                            {
                                if (item.IsCustomAddress && item.EnableCollect == false)
                                {
                                    item.Address = Convert.ToInt32(save.Name, 16);
                                    // The legend shows the reused waveform's own name, not the
                                    // saved hex text.
                                    chartWave.Series[count].LegendText = item.Name;
                                    wav = item;
                                    break;
                                }
                            }
                        }

                        if (wav != null)
                        {
                            // Unit factor 1 and smoothing grade 0 make the waveform replay the
                            // stored numbers as they are, which is why Original, SmoothVal and Val
                            // all get the same value below.
                            wav.UnitFactor = 1;
                            wav.SmoothGrade = 0;
                            wav.EnableCollect = true;
                            wav.Reset();
                            for (int i = 0; i < save.YValue.Length; i++)
                            {
                                WaveformData wfmData = new WaveformData();
                                // US is set to the sample index, matching the X value used for the
                                // chart points above.
                                wfmData.US = i;
                                wfmData.Original = save.YValue[i];
                                wfmData.SmoothVal = wfmData.Original;
                                wfmData.Val = wfmData.Original;
                                wav.WaveformPoints.Add(wfmData);

                                // The running maximum and minimum are widened by each stored
                                // sample after Reset, so they cover the loaded data.
                                if (wfmData.Original > wav.WaveDataMaximum)
                                    wav.WaveDataMaximum = wfmData.Original;
                                if (wfmData.Original < wav.WaveDataMinimum)
                                    wav.WaveDataMinimum = wfmData.Original;
                            }
                        }

                        count++;
                    }

                    // Only waveforms matched from the file are still collecting here, so the
                    // monitor list is replaced by exactly those.
                    List<Waveform> list = FactoryWaveform.Instance.FactoryCollection.FindAll(d => d.EnableCollect);

                    Kernel.Instance.WaveManager.MonitorCollection.Clear();
                    Kernel.Instance.WaveManager.MonitorCollection.AddRange(list);

                    dataGridViewX1.Refresh();

                    return true;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Error, "LoadChartFile", Properties.Resources.WaveForm_WaveformLoadFail + ex.ToString());
                MessageBoxEx.Show(this,
                    Properties.Resources.WaveForm_WaveformLoadFail,
                    Properties.Resources.CommonNoticeTitle,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return false;
            }
        }

        private void chartWave_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            // Only data points get a tooltip; other chart elements keep the text the chart
            // supplied. The text shows X and the first Y value.
            if (e.HitTestResult.ChartElementType == ChartElementType.DataPoint)
            {
                DataPoint dp = e.HitTestResult.Object as DataPoint;
                e.Text = "X:" + dp.XValue.ToString() + Environment.NewLine + "Y:" + dp.YValues[0].ToString();
            }
        }

        /// <summary>
        /// Copies each trigger combo box into the shared trigger Condition. A combo box with no
        /// selection, or with an item of another type, leaves the stored value unchanged.
        /// </summary>
        private void SetTriggerSetting()
        {
            WaveformSelection select = cmbTriggerPosition.SelectedItem as WaveformSelection;
            if (select != null)
            {
                FactoryWaveform.Instance.Condition.TriggerPosition = select;
            }

            select = cmbSingleTrigger.SelectedItem as WaveformSelection;
            if (select != null)
            {
                FactoryWaveform.Instance.Condition.SingleTrigger = select;
            }

            select = cmbTriggerConditions.SelectedItem as WaveformSelection;
            if (select != null)
            {
                FactoryWaveform.Instance.Condition.TriggerConditions = select;
            }

            Waveform wav = cmbContidionObjA.SelectedItem as Waveform;
            if (wav != null)
                FactoryWaveform.Instance.Condition.WaveformA = wav;

            select = cmbConditionFilterA.SelectedItem as WaveformSelection;
            if (select != null)
            {
                FactoryWaveform.Instance.Condition.FilterA = select;
            }

            select = cmbConditionSlopeA.SelectedItem as WaveformSelection;
            if (select != null)
            {
                FactoryWaveform.Instance.Condition.SlopeA = select;
            }

            wav = cmbContidionObjB.SelectedItem as Waveform;
            if (wav != null)
                FactoryWaveform.Instance.Condition.WaveformB = wav;

            select = cmbConditionFilterB.SelectedItem as WaveformSelection;
            if (select != null)
            {
                FactoryWaveform.Instance.Condition.FilterB = select;
            }

            select = cmbConditionSlopeB.SelectedItem as WaveformSelection;
            if (select != null)
            {
                FactoryWaveform.Instance.Condition.SlopeB = select;
            }
        }

        /// <summary>
        /// Reverse of SetTriggerSetting: shows the shared Condition in the controls. Writing the
        /// level text boxes can run their TextChanged handlers, which parse the level back into
        /// Condition.
        /// </summary>
        private void RefreshTriggerStatus()
        {
            cmbTriggerPosition.SelectedItem = FactoryWaveform.Instance.Condition.TriggerPosition;
            cmbSingleTrigger.SelectedItem = FactoryWaveform.Instance.Condition.SingleTrigger;
            cmbTriggerConditions.SelectedItem = FactoryWaveform.Instance.Condition.TriggerConditions;

            cmbContidionObjA.SelectedItem = FactoryWaveform.Instance.Condition.WaveformA;
            cmbConditionFilterA.SelectedItem = FactoryWaveform.Instance.Condition.FilterA;
            cmbConditionSlopeA.SelectedItem = FactoryWaveform.Instance.Condition.SlopeA;
            txtTriggerLevelA.Text = FactoryWaveform.Instance.Condition.TriggerLevelA.ToString();

            cmbContidionObjB.SelectedItem = FactoryWaveform.Instance.Condition.WaveformB;
            cmbConditionFilterB.SelectedItem = FactoryWaveform.Instance.Condition.FilterB;
            cmbConditionSlopeB.SelectedItem = FactoryWaveform.Instance.Condition.SlopeB;
            txtTriggerLevelB.Text = FactoryWaveform.Instance.Condition.TriggerLevelB.ToString();
        }

        /// <summary>
        /// Parses the typed level and stores it truncated toward zero, then writes the integer
        /// back. "12.7" stores 12 and "-3.9" stores -3. Unparsable text such as "abc" resets the
        /// box to "0" through the catch branch.
        /// </summary>
        private void txtTriggerLevelA_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTriggerLevelA.Text.Length == 0)
                    return;
                // A lone "+" or "-" is let through unparsed so the user can type a sign before the
                // digits.
                if (txtTriggerLevelA.Text.Length == 1)
                {
                    if (txtTriggerLevelA.Text.Contains("+") || txtTriggerLevelA.Text.Contains("-"))
                        return;
                }
                double value = double.Parse(txtTriggerLevelA.Text);
                FactoryWaveform.Instance.Condition.TriggerLevelA = (int)value;

                txtTriggerLevelA.Text = ((int)value).ToString();
            }
            catch (Exception)
            {
                txtTriggerLevelA.Text = "0";
            }
        }

        /// <summary>
        /// Same rules as the level A handler, applied to TriggerLevelB. An empty box returns at
        /// once, and the stored level keeps its last value.
        /// </summary>
        private void txtTriggerLevelB_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTriggerLevelB.Text.Length == 0)
                    return;
                if (txtTriggerLevelB.Text.Length == 1)
                {
                    if (txtTriggerLevelB.Text.Contains("+") || txtTriggerLevelB.Text.Contains("-"))
                        return;
                }

                double value = double.Parse(txtTriggerLevelB.Text);
                FactoryWaveform.Instance.Condition.TriggerLevelB = (int)value;

                txtTriggerLevelB.Text = ((int)value).ToString();
            }
            catch (Exception)
            {
                txtTriggerLevelB.Text = "0";
            }
        }

        /// <summary>
        /// Blocks a new zoom selection once the view is already magnified past a limit, by
        /// resetting the selection to the current view.
        /// </summary>
        private void chartWave_SelectionRangeChanging(object sender, CursorEventArgs e)
        {
            //限制双击
            if (Math.Abs(e.NewSelectionStart - e.NewSelectionEnd) < 3)
            {
                return;
            }
            Axis axisX = chartWave.ChartAreas[0].AxisX;
            Axis axisY = chartWave.ChartAreas[0].AxisY;
            // The zoom factor is the full axis range divided by the visible range. An axis from 0
            // to 1000 showing 0 to 0.01 has a factor of 100000.
            double navigatorX = (axisX.Maximum - axisX.Minimum) / (axisX.ScaleView.ViewMaximum - axisX.ScaleView.ViewMinimum);
            double navigatorY = (axisY.Maximum - axisY.Minimum) / (axisY.ScaleView.ViewMaximum - axisY.ScaleView.ViewMinimum);

            bool isCanZoom = false;
            // Axes spanning more than 1e7 allow a factor up to 5000, and smaller axes allow up to
            // 50000. In the example above, 100000 exceeds 50000, so the selection is refused.
            // Exceeding the limit on either axis blocks zooming on both.
            if (axisX.Maximum - axisX.Minimum > 1e7d || axisY.Maximum - axisY.Minimum > 1e7d)
            {
                if (navigatorX > 5e3d || navigatorY > 5e3d)
                    isCanZoom = false;
                else
                    isCanZoom = true;
            }
            else
            {
                if (navigatorX > 5e4d || navigatorY > 5e4d)
                    isCanZoom = false;
                else
                    isCanZoom = true;
            }

            if (isCanZoom == false)
            {
                if (e.Axis.AxisName == AxisName.X)
                {
                    e.NewSelectionStart = axisX.ScaleView.ViewMinimum;
                    e.NewSelectionEnd = axisX.ScaleView.ViewMaximum;
                }
                else if (e.Axis.AxisName == AxisName.Y)
                {
                    e.NewSelectionStart = axisY.ScaleView.ViewMinimum;
                    e.NewSelectionEnd = axisY.ScaleView.ViewMaximum;
                }
            }
        }

        private void sliderSmooth_ValueChanged(object sender, EventArgs e)
        {
            // ChangeSmoothGrade runs only when the slider differs from the last applied grade.
            if (lastSmoothGrade != sliderSmooth.Value)
            {
                ChangeSmoothGrade();
            }
        }

        /// <summary>
        /// Looks for TestRunForm or TestRunStepForm among the MDI children of this window's parent.
        /// The type must match exactly, so subclasses are not detected. The window must be an MDI
        /// child, since ParentForm is used without a null check.
        /// </summary>
        private bool CheckConflictForm()
        {
            //如果存在 试运行，试运行步骤 则返回 true;
            foreach (Form child in this.ParentForm.MdiChildren)
            {
                if (child.GetType() == typeof(TestRunForm) || child.GetType() == typeof(TestRunStepForm))
                    return true;
            }
            return false;
        }

        private void btnStartTest_Click(object sender, EventArgs e)
        {
            // The guards run in order: a conflicting window, an enabled trigger, then the USB
            // link. The first that fails shows its message and stops the start.
            if (CheckConflictForm())
            {
                MessageBoxEx.Show(Properties.Resources.WaveForm_OperateNotice3);
                return;
            }

            if (FactoryWaveform.Instance.Condition.Enable)
            {
                MessageBoxEx.Show(Properties.Resources.WaveForm_OperateNotice1);
                return;
            }

            if (USBCommunicate.IsOpen == false)
            {
                if (!USBCommunicate.Open())
                {
                    //显示 无法连接设备
                    MessageBoxEx.Show(Properties.Resources.UpgradeHardwareForm_CommFailure);
                    return;
                }
            }


            // The test needs parameter 0/1 to read 0 from drive RAM. If it does not, the user may
            // write 0 and flush EEPROM. The method still returns either way, so the test must be
            // started again.
            ParameterEntry pe = new ParameterEntry();
            pe.Assortment = 0;
            pe.No = 1;
            pe.ReceiveRamValue();
            if (pe.Value != 0)
            {
                if (MessageBoxEx.Show(this, Properties.Resources.WaveForm_OperateNotice2, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel)
                    == DialogResult.OK)
                {
                    pe.Value = 0;
                    pe.SendValue();
                    Kernel.Instance.ParameterManager.FlushEeprom();
                }
                return;
            }
            if (MessageBoxEx.Show(this, Properties.Resources.WaveForm_OperateNotice4, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            // Only actual speed and torque command are collected during the test.
            PrepareForTest();


            // Clears the manual-stop flag so that StopOpetate later shows the finished message
            // rather than an empty status.
            isManualStoped = false;
            btnStartTest.Enabled = false;
            btnStopTest.Enabled = true;
            btnSetting.Enabled = false;
            isTesting = true;
            lblTestStatus.Text = Properties.Resources.WaveForm_Message_PleaseWaiting;
            btnControlModel.Enabled = false;
            cmbControlModel.Enabled = false;
            btnRefreshPrValue.Enabled = false;

            // Parameters 8/14 and 9/7 are written before collection starts. Parameter 9/2 is
            // written only after, so the capture begins before the drive starts the operation.
            ParameterEntry pe2 = new ParameterEntry();
            pe2.Assortment = 8;
            pe2.No = 14;
            pe2.Value = 3;
            pe2.SendValue();

            ParameterEntry pe5 = new ParameterEntry();
            pe5.Assortment = 9;
            pe5.No = 7;
            pe5.Value = 12;
            pe5.SendValue();

            //开始数据采集
            btnStartWave_Click(null, null);


            ParameterEntry pe7 = new ParameterEntry();
            pe7.Assortment = 9;
            pe7.No = 2;
            pe7.Value = 1;
            pe7.SendValue();

            // After a short pause the polling thread is started. It is what ends an unattended
            // test.
            Thread.Sleep(50);
            invokThread = new Thread(WaitOpetare);
            invokThread.Start();
        }

        /// <summary>
        /// Background loop: reads 9/2 every 50 ms until the drive reports 0. It then runs the
        /// completion steps through Invoke, because they touch controls owned by the UI thread. Any
        /// exception from polling or from Invoke is swallowed, and the thread simply ends.
        /// </summary>
        void WaitOpetare()
        {
            try
            {
                //等到共鸣抑制操作完成
                while (true)
                {
                    ParameterEntry pe = new ParameterEntry();
                    pe.Assortment = 9;
                    pe.No = 2;
                    pe.ReceiveValue();
                    if (pe.Value == 0)
                        break;
                    Thread.Sleep(50);
                }

                Action action = () =>
                    {
                        //操作完成
                        StopOpetate();
                        //停止数据采集
                        btnStopWave_Click(null, null);
                        //参数刷新
                        RefreshSystemParameter();
                    };
                this.Invoke(action);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores the controls locked by the start button. The status label shows the finished
        /// message only when the run ended without a manual stop; after a manual stop it is
        /// cleared.
        /// </summary>
        void StopOpetate()
        {
            btnStartTest.Enabled = true;
            btnStopTest.Enabled = false;
            btnSetting.Enabled = true;
            isTesting = false;
            if (isManualStoped == false)
            {
                lblTestStatus.Text = Properties.Resources.WaveForm_Message_TestFinish;
            }
            else
            {
                lblTestStatus.Text = "";
            }
            btnControlModel.Enabled = true;
            cmbControlModel.Enabled = true;
            btnRefreshPrValue.Enabled = true;
        }

        /// <summary>
        /// Validates the set value as an integer from 0 to 500 inclusive before writing parameter
        /// 8/15 and flushing EEPROM. int.Parse accepts the untrimmed text because surrounding
        /// spaces are allowed by default, so it yields the value already checked. Send or flush
        /// errors are shown as a message.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            int targetValue = 0;
            if (string.IsNullOrEmpty(txtPrSet.Text.Trim()) || !int.TryParse(txtPrSet.Text.Trim(), out targetValue))
            {
                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.TestRunForm_InputNumber + "！", Properties.Resources.CommonWarningTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (targetValue < 0 || targetValue > 500)
            {
                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.GainForm_NotAtRisk + "(" + 0 + "~" + 500 + ")，" + Properties.Resources.GainForm_PlResetPara,
                        Properties.Resources.CommonWarningTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            try
            {
                ParameterEntry pe = new ParameterEntry();
                pe.Assortment = 8;
                pe.No = 15;
                pe.Value = int.Parse(txtPrSet.Text);
                pe.SendValue();

                Kernel.Instance.ParameterManager.FlushEeprom();
            }
            catch (Exception ex)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(ex.Message);
            }
        }

        private void epAlveolusCompensate_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
        }


        /// <summary>
        /// Enables collection for exactly the waveforms named actual speed and torque command,
        /// matched against the localized resource names, and disables all others.
        /// </summary>
        private void PrepareForTest()
        {
            for (int i = 0; i < FactoryWaveform.Instance.FactoryCollection.Count; i++)
            {
                if (FactoryWaveform.Instance.FactoryCollection[i].Name == Properties.Resources.Excel_Wave_ActualSpeed ||
                    FactoryWaveform.Instance.FactoryCollection[i].Name == Properties.Resources.Excel_Wave_TorqueCommand)
                {
                    FactoryWaveform.Instance.FactoryCollection[i].EnableCollect = true;
                }
                else
                {
                    FactoryWaveform.Instance.FactoryCollection[i].EnableCollect = false;
                }
            }
        }

        /// <summary>
        /// Writes 0 to the three parameters set at start, then finishes on the UI thread at once.
        /// The polling thread, if still running, also reads the 0 and runs the same completion
        /// steps.
        /// </summary>
        private void btnStopTest_Click(object sender, EventArgs e)
        {
            isManualStoped = true;
            ParameterEntry pe5 = new ParameterEntry();
            pe5.Assortment = 8;
            pe5.No = 14;
            pe5.Value = 0;
            pe5.SendValue();

            ParameterEntry pe6 = new ParameterEntry();
            pe6.Assortment = 9;
            pe6.No = 7;
            pe6.Value = 0;
            pe6.SendValue();

            ParameterEntry pe7 = new ParameterEntry();
            pe7.Assortment = 9;
            pe7.No = 2;
            pe7.Value = 0;
            pe7.SendValue();

            Thread.Sleep(50);
            StopOpetate();
            //停止数据采集
            btnStopWave_Click(null, null);
            RefreshSystemParameter();
        }


        /// <summary>
        /// Reloads every parameter from the drive and copies the values into the stored
        /// initial-value list. Entries are matched by Assortment and No, and parameters with no
        /// matching entry are skipped. The list is then saved. The sleeps block the calling thread,
        /// which here is always the UI thread.
        /// </summary>
        private void RefreshSystemParameter()
        {
            Thread.Sleep(100);

            Kernel.Instance.ParameterManager.LoadFromServoDriver();

            Thread.Sleep(50);

            List<ParameterEntry> paraList = Kernel.Instance.ParameterManager.ParameterData;
            List<ParameterEntry> paraInitList = Kernel.Instance.ParameterManager.ParameterInitValue;
            foreach (ParameterEntry pe in paraList)
            {
                ParameterEntry findParaEntry = paraInitList.FirstOrDefault(d => d.Assortment == pe.Assortment && d.No == pe.No);
                if (findParaEntry != null)
                {
                    findParaEntry.Value = pe.Value;
                }
            }
            Kernel.Instance.ParameterManager.SaveParameterInitValue();
        }

        /// <summary>
        /// Sets the initial button state once the window is first shown: start available, stop
        /// disabled.
        /// </summary>
        private void WaveForm_Shown(object sender, EventArgs e)
        {
            btnStartTest.Enabled = true;
            btnStopTest.Enabled = false;
        }

        /// <summary>
        /// Each close reads 9/2 from the drive. The user is asked only when a test is marked
        /// running and the drive still reports 1. Cancel keeps the window open, and OK stops the
        /// test before closing.
        /// </summary>
        private void WaveForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ParameterEntry pe7 = new ParameterEntry();
            pe7.Assortment = 9;
            pe7.No = 2;
            pe7.ReceiveValue();

            if (isTesting && pe7.Value == 1)
            {
                if (MessBoxPCRForm.MessageBoxExShow(Properties.Resources.WaveForm_StopAndCloseNow, Properties.Resources.CommonWarningTitle,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                btnStopTest_Click(null, null);
                isTesting = false;
                e.Cancel = false;
            }
        }

        #region 控制模式

        private void btnControlModel_Click(object sender, EventArgs e)
        {
            // With no selection (index -1) nothing is sent. Otherwise the index is shifted by one,
            // so the first item writes 1 to parameter 0/1.
            if (cmbControlModel.SelectedIndex < 0)
                return;
            ParameterEntry pe1 = new ParameterEntry();
            pe1.Assortment = 0;
            pe1.No = 1;
            pe1.Value = cmbControlModel.SelectedIndex + 1;
            pe1.SendValue();

            Kernel.Instance.ParameterManager.FlushEeprom();
            MessageBoxEx.Show(this, Properties.Resources.WaveForm_Notice_SetParameterSuccess, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Reads parameter 8/15 from the drive into the set-value box.
        /// </summary>
        private void btnRefreshPrValue_Click(object sender, EventArgs e)
        {
            ParameterEntry pe = new ParameterEntry();
            pe.Assortment = 8;
            pe.No = 15;
            pe.ReceiveValue();
            txtPrSet.Text = pe.Value.ToString();
        }
        #endregion
    }
}
