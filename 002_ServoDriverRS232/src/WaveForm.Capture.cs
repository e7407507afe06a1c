/*
 * Drives an oscilloscope-style window that plots up to four monitored waveforms from the servo
 * drive on a chart and switches its controls between disconnected, idle and capturing states.
 * Waveforms flagged EnableCollect in FactoryWaveform are copied into WaveManager.MonitorCollection
 * and bound to chart series by position. While capturing, timer1_Tick appends new samples to those
 * series. After a stop, UpdateWaveImage redraws the whole stored history. USB, stop-collect and
 * property-change events arrive through handlers that use BeginInvoke to run the actual UI work on
 * the form's thread. timer1.Tag is shared between the tick and the stop button, which waits on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoDriverRS232.Properties;
using System.Threading;
using System.Xml.Serialization;
using System.Windows.Forms.DataVisualization.Charting;
namespace ServoDriverRS232
{
    public partial class WaveForm:Office2007Form
    {
        /// <summary>
        /// Builds the form and fills every caption, header and label from localized resources
        /// instead of the designer text.
        /// </summary>
        public WaveForm()
        {
            // Must run first, because every control assigned below is created by
            // InitializeComponent.
            InitializeComponent();
            // The trailing comments hold the default-language text of each resource.
            this.expandablePanel1.TitleText                         = Properties.Resources.WaveForm_WaveshapeAttr;       //"波形属性";
            this.epAddress.TitleText                                = Properties.Resources.WaveForm_MonitorProject;      //"监视项目";
            this.waveName.HeaderText                                = Properties.Resources.WaveForm_Name;                //"名称";
            this.DataBits.HeaderText                                = Properties.Resources.WaveForm_Digit;               //"位数";
            this.UnitFactor.HeaderText                              = Properties.Resources.WaveForm_Multiple;            //"单位倍率";
            this.Monitor.HeaderText                                 = Properties.Resources.WaveForm_Monitor;             //"监视";
            this.Address.HeaderText                                 = Properties.Resources.WaveForm_Addre;               //"地址";
            this.CustomerSetting.HeaderText                         = Properties.Resources.WaveForm_Custom;              //"自定义";
            this.epSmooth.TitleText                                 = Properties.Resources.WaveForm_Evenness;            //"平滑度";
            this.epSamplingPeriod.TitleText                         = Properties.Resources.WaveForm_SampPeriod;          //"采样周期";
            this.epConditionB.TitleText                             = Properties.Resources.WaveForm_ChildConB;           //"触发条件B";
            this.labelX8.Text                                       = Properties.Resources.WaveForm_Slope                + ":"; //"触发斜率";
            this.labelX9.Text                                       = Properties.Resources.WaveForm_TriggerLev           + ":"; //"触发电平:";
            this.labelX10.Text                                      = Properties.Resources.WaveForm_Rejector             + ":"; //"触发抑制";
            this.labelX11.Text                                      = Properties.Resources.WaveForm_TriggerObj           + ":"; //"触发监视";
            this.epConditionA.TitleText                             = Properties.Resources.WaveForm_ChileConA;           //"触发条件A";
            this.labelX7.Text                                       = Properties.Resources.WaveForm_Slope                + ":"; //"触发斜率";
            this.labelX4.Text                                       = Properties.Resources.WaveForm_TriggerLev           + ":"; //"触发电平:";
            this.labelX5.Text                                       = Properties.Resources.WaveForm_Rejector             + ":"; //"触发抑制";
            this.labelX6.Text                                       = Properties.Resources.WaveForm_TriggerObj           + ":"; //"触发监视";
            this.epCommon.TitleText                                 = Properties.Resources.WaveForm_CommonUse;          //"触发定义";
            this.labelX3.Text                                       = Properties.Resources.WaveForm_TriggerCon           + ":"; //"触发条件:";
            this.labelX2.Text                                       = Properties.Resources.WaveForm_OneShot              + ":"; //"单次动作:";
            this.labelX1.Text                                       = Properties.Resources.WaveForm_TriggerPosition      + ":"; //"触发位置:";
            this.labelItem1.Text                                    = Properties.Resources.WaveForm_TriggerPosition      + ":"; //"触发位置:";
            this.rbmcOperateWave.RibbonTabText                      = Properties.Resources.WavePreviewForm_ActionWaveform; //"操作波形";
            this.ribbonBar9.Text                                    = Properties.Resources.WavePreviewForm_ActionWaveform; //"操作波形";
            this.btnStartWave.Text                                  = Properties.Resources.WaveForm_State;                //"启动";
            this.btnStopWave.Text                                   = Properties.Resources.WaveForm_Stop;                 //"停止";
            this.btnMaxWave.Text                                    = Properties.Resources.WaveForm_Restore;              //"恢复";
            this.btnZoomIn.Text                                     = Properties.Resources.WaveForm_Magnify;              //"放大";
            this.btnZoomOut.Text                                    = Properties.Resources.WaveForm_Shrink;               //"缩小";
            this.btnSaveWave.Text                                   = Properties.Resources.WaveForm_Save;                 //"保存";
            this.buttonLoadWave.Text                                = Properties.Resources.WaveForm_Load;                 //"读取";
            this.btnEnableConditionWave.Text                        = Properties.Resources.WaveForm_TriggerEnable;        //"启用触发";
            this.btnUnEnableConditionWave.Text                      = Properties.Resources.WaveForm_TriggerUnEnable;      //"不启用触发";
            this.btnSettingWave.Text                                = Properties.Resources.WaveForm_Display;              //"显示设置";
            this.labelPosY.Text                                     = Properties.Resources.WaveForm_Position;             //"位 置";
            this.labelRatioY.Text                                   = Properties.Resources.WaveForm_MultPower;            //"倍 率";
            this.labelRatioX.Text                                   = Properties.Resources.WaveForm_MultPower;            //"倍 率";
            this.labelPosX.Text                                     = Properties.Resources.WaveForm_Position;             //"位 置";
            this.buttonItem1.Text                                   = Properties.Resources.WaveForm_RawView;              //"原始视图";
            this.tsslPos.Text                                       = Properties.Resources.WaveForm_Ready;                //"就绪";
            this.Text                                               = Properties.Resources.WaveForm_Waveform;             //"波   形";
            this.btnSetting .Text                                   = Properties.Resources.GainForm_ColumnSetting;         //"设置";
            this.btnStartTest.Text                                  = Properties.Resources.BoardTestForm_StartTest;       //"启动测试";
            this.btnStopTest.Text                                   = Properties.Resources.WaveForm_StopTest;             //"停止测试";
            this.epAlveolusCompensate.TitleText                     = Properties.Resources.WaveForm_SpeedCompensation;    //"转速均匀度补偿";
            this.groupBox1.Text                                     = Properties.Resources.WaveForm_GoupBoxTitle1;        //"设置转速均匀度补偿";
            this.btnRefreshPrValue.Text                             = Properties.Resources.WaveForm_Text_Refresh;         //"刷新";
            this.btnControlModel.Text                               = Properties.Resources.WaveForm_Text_ToControlMode;   //"转为控制模式";
            this.btnControlModel.Text                               = Properties.Resources.GainForm_ColumnSetting;         //"设置";
            this.groupBox2.Text                                     = Properties.Resources.WaveForm_Text_ToControlMode;    //"转为借口模式";
            // Gives the monitor grid a fixed light-blue background as an ARGB colour.
            this.dataGridViewX1.BackgroundColor                     = Color.FromArgb(207, 221, 238);
            // Clears the test status label so that nothing shows until a test reports a status.
            lblTestStatus.Text                                      = "";
            // The items are numbered 1 to 3 in list order, so index 0 is the first (position)
            // entry.
            this.cmbControlModel.Items.Add("1：" + Properties.Resources.PinAssignForm_PositionControl);
            this.cmbControlModel.Items.Add ("2：" +Properties.Resources.InSignalConfigForm_SpeedControl);
            this.cmbControlModel.Items.Add ("3：" +Properties.Resources.InSignalConfigForm_TorqueControl);

            // Selecting index 0 means the combo box never starts with no selection.
            this.cmbControlModel.SelectedIndex = 0;
       }
        #region 事件响应
        /// <summary>
        /// 窗体启动事件
        /// </summary>
        private void WaveForm_Load(object sender, EventArgs e)
        {
            // Subscribes to USB, stop-collect and per-waveform property events. FormClosed and
            // OnClosed remove the same handlers, so the singletons do not keep calling a closed
            // form.
            USBConnectManager.GetInstance().UsbConnectChange += new USBConnectManager.UsbConnectStatusChangeDelegate(
                ConnectStatusChange);
            Kernel.Instance.WaveManager.StopCollect += WaveManager_StopCollect;
            foreach (var item in FactoryWaveform.Instance.FactoryCollection)
            {
                item.PropertyChanged += wave_PropertyChanged;
            }
            // chartHelper has to exist before UpdateUi. When the USB port is closed, UpdateUi
            // calls UpdateWaveImage, which sets axis ranges through chartHelper.
            chartHelper = new ChartHelper(this.chartWave);
            // Binds the waveforms already flagged for collection to series before the first
            // UpdateUi decides which controls are enabled.
            InitSeries();
            UpdateUi();
            LoadProperty();

            RefreshTriggerStatus();

            // Passing 1 sets the slider to its minimum after clamping. That is 1 when triggering
            // is enabled and 16 otherwise, so 16 shows as 1.0000 ms.
            ShowSampleInterval(FactoryWaveform.Instance.Condition.Enable, 1);//刷新设置的采样周期
            // Only Developer users see the Address column. Other users get the freed width in the
            // name column (125 instead of 75).
            if (Kernel.Instance.User == ServoDriverRS232.Permission.Developer)//添加是CH参数列表关系
            {
                Address.Visible = true;
                waveName.Width = 75;
            }
            else
            {
                Address.Visible = false;
                waveName.Width = 125;
            }

            // Applies the same Resiging.SetComBox setup to every ComboBoxEx placed directly in the
            // three trigger panels. Combo boxes nested deeper are not visited.
            foreach (Control con in epConditionB.Controls)
            {
                if (con is DevComponents.DotNetBar.Controls.ComboBoxEx)
                {
                    ServoDriverRS232.Resiging.SetComBox((DevComponents.DotNetBar.Controls.ComboBoxEx)con);
                }
            }
            foreach (Control con in epConditionA.Controls)
            {
                if (con is DevComponents.DotNetBar.Controls.ComboBoxEx)
                {
                    ServoDriverRS232.Resiging.SetComBox((DevComponents.DotNetBar.Controls.ComboBoxEx)con);
                }
            }
            foreach (Control con in epCommon.Controls)
            {
                if (con is DevComponents.DotNetBar.Controls.ComboBoxEx)
                {
                    ServoDriverRS232.Resiging.SetComBox((DevComponents.DotNetBar.Controls.ComboBoxEx)con);
                }
            }

            // Rows grow to fit their wrapped text, so long names and settings are not cut off.
            this.dataGridViewX1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode .AllCellsExceptHeaders ;  //自动调整行高
            this.dataGridViewX1 .RowsDefaultCellStyle.WrapMode = DataGridViewTriState .True;   //自动换行
            //分配并读取PR8
            ParameterEntry PR8 = new ParameterEntry();
            // Reads one parameter, identified by assortment 8 and number 15, from the drive and
            // shows its received value in txtPrSet.
            PR8.Assortment = 8;
            PR8.No = 15;
            PR8.ReceiveValue();
            this.txtPrSet.Text = PR8.Value.ToString();
        }
        /// <summary>
        /// 连接状态改变
        /// </summary>
        private void ConnectStatusChange(bool isConnected)
        {

            // BeginInvoke queues UpdateUi on the form's UI thread. It runs there whichever thread
            // raises the USB event, and the caller does not wait for it.
            Action action = new Action(this.UpdateUi);
            this.BeginInvoke(action);
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void WaveForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the refresh timer first, so no tick runs against a collection that is being
            // stopped.
            timer1.Enabled = false;
            // Removal works with a new delegate instance, because delegates compare equal when
            // their target and method match.
            USBConnectManager.GetInstance().UsbConnectChange -= new USBConnectManager.UsbConnectStatusChangeDelegate(
                ConnectStatusChange);
            // Stops the capture before the trigger settings are written.
            Kernel.Instance.WaveManager.Stop();
            SetTriggerSetting();
         }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // Removes the remaining handlers added in WaveForm_Load, so the singleton manager and
            // waveforms no longer reference this form.
            Kernel.Instance.WaveManager.StopCollect -= WaveManager_StopCollect;
            foreach (var item in FactoryWaveform.Instance.FactoryCollection)
            {
                item.PropertyChanged -= wave_PropertyChanged;
            }
            base.OnClosed(e);
        }
        /// <summary>
        /// 停止采集
        /// </summary>
        private void WaveManager_StopCollect(object sender, StopCollectEventAgrs e)
        {
            // Runs the normal stop path on the UI thread, with null sender and args, when the
            // manager ends collection on its own.
            Action<bool> action = (bool normal) =>
            {
                this.btnStopWave_Click(null, null);
            };
            this.BeginInvoke(action, e.Normal);

        }
        /// <summary>
        /// 属性改变
        /// </summary>
        private void wave_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Ignores events from any sender that is not a Waveform.
            Waveform wave = sender as Waveform;
            if (null == wave) return;
            // A change to EnableCollect only updates the series legend. The handle check skips
            // this before the form exists, because BeginInvoke needs a window handle.
            if (e.PropertyName == "EnableCollect")
            {
                if (this.IsHandleCreated == false) return;
                Action<Waveform> action = new Action<Waveform>(this.UpateSeries);
                this.BeginInvoke(action, wave);
            }
            // Smoothing and unit changes are redrawn only for waveforms that are currently
            // collected.
            if (wave.EnableCollect == false) return;
            // A new smoothing grade or unit factor changes the plotted values, so the stored
            // points are redrawn and the Y axis is reset to the manager's current minimum and
            // maximum.
            if (e.PropertyName == "SmoothGrade" || e.PropertyName == "UnitFactor")
            {
                Action action = new Action(() =>
                {
                    this.UpdateWaveImage();
                    this.chartHelper.SetRangeAxisY(
                        Kernel.Instance.WaveManager.GetWaveValueMinimum(),
                        Kernel.Instance.WaveManager.GetWaveValueMaximum());
                });
                this.BeginInvoke(action);

            }
        }


        #endregion

        #region 初始化
        /// <summary>
        /// Resets every series, then rebuilds MonitorCollection from the waveforms flagged
        /// EnableCollect. The order of that list decides which series each waveform draws on.
        /// </summary>
        public void InitSeries()
        {
            // Clearing Tag and LegendText marks a series as free. UpateSeries later looks for an
            // empty LegendText when it needs a slot.
            foreach (Series serie in chartWave.Series)
            {
                DataPointCollectionHelper.ClearDataPoint(serie.Points);
                serie.Enabled = false;
                serie.Tag = null;
                serie.LegendText = string.Empty;
            }
            // FindAll keeps the order of FactoryCollection, so the series index follows the
            // waveform order in the factory list.
            var monis = FactoryWaveform.Instance.FactoryCollection.FindAll(
                delegate(Waveform wave) { return wave.EnableCollect; });
            Kernel.Instance.WaveManager.MonitorCollection.Clear();
            Kernel.Instance.WaveManager.MonitorCollection.AddRange(monis);
            // Waveforms past the number of chart series stay in MonitorCollection but get no
            // series. With four series, a fifth enabled waveform gets no series.
            int index = 0;
            foreach (var item in Kernel.Instance.WaveManager.MonitorCollection)
            {
                if (index < chartWave.Series.Count)
                {
                    var serie = chartWave.Series[index];
                    serie.Enabled = true;
                    serie.LegendText = item.Name;
                    serie.Tag = item;
                    index++;
                }

            }

        }

        /// <summary>
        /// 更新监视的名称  写入LegendText
        /// </summary>
        public void UpateSeries(Waveform wave)
        {
            // Matches by Name only. MonitorCollection is not changed here; only InitSeries
            // rebuilds it.
            bool find = false;
            foreach (var item in Kernel.Instance.WaveManager.MonitorCollection)
            {
                if (string.Compare(wave.Name, item.Name) == 0)
                {
                    find = true;
                    break;
                }
            }
            // The waveform already belongs to the running set, so only the visibility of its
            // series follows EnableCollect.
            if (find)
            {
                //更新IsEnable
                foreach (Series seri in chartWave.Series)
                {
                    if (string.Compare(seri.LegendText, wave.Name) == 0)
                    {
                        seri.Enabled = wave.EnableCollect;
                        break;
                    }
                }

            }
            else
            {
                //完全更新
                if (wave.EnableCollect)
                {
                    // A newly enabled waveform takes the first series whose legend is empty. If
                    // every series is taken, nothing changes. Unlike InitSeries, Tag is not set
                    // here.
                    foreach (Series seri in chartWave.Series)
                    {
                        if (seri.LegendText.Length == 0)
                        {
                            seri.LegendText = wave.Name;
                            seri.Enabled = true;
                            break;
                        }
                    }

                }
                else
                {
                    // A newly disabled waveform frees its series by clearing the legend, so a
                    // later enable can reuse that slot.
                    foreach (Series seri in chartWave.Series)
                    {
                        if (string.Compare(seri.LegendText, wave.Name) == 0)
                        {
                            seri.LegendText = string.Empty;
                            seri.Enabled = false;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        private void UpdateUi()
        {
            // Sets which controls are enabled from four inputs: the connection, whether capture
            // runs, whether a trigger is enabled and whether a test runs. Colours then come from
            // the user settings, and the first four series are coloured, so the chart needs at
            // least four series.
            ControleItemEnable(USBCommunicate.IsOpen
                , Kernel.Instance.WaveManager.IsMonitor
                , FactoryWaveform.Instance.Condition.Enable,
                this.isTesting);
            //更新颜色
            this.chartWave.ChartAreas[0].BackColor = User.Default.WaveformBackground;
            this.chartWave.ChartAreas[0].AxisX.MajorGrid.LineColor = User.Default.WaveformForeground;
            this.chartWave.ChartAreas[0].AxisY.MajorGrid.LineColor = User.Default.WaveformForeground;
            this.chartWave.Series[0].Color = User.Default.SeriesLegend1;
            this.chartWave.Series[1].Color = User.Default.SeriesLegend2;
            this.chartWave.Series[2].Color = User.Default.SeriesLegend3;
            this.chartWave.Series[3].Color = User.Default.SeriesLegend4;
            // Without a connection, monitoring cannot continue. The grid is unlocked, the timer
            // and capture are stopped, and the stored points are drawn as a static image.
            if (USBCommunicate.IsOpen == false)
            {
                dataGridViewX1.Enabled = true;
                this.timer1.Enabled = false;
                Kernel.Instance.WaveManager.Stop();
                UpdateWaveImage();
            }
        }
        /// <summary>
        /// 显示采样周期
        /// </summary>
        /// <param name="triggerEnable">采样使能</param>
        /// <param name="interval">将要设置的值</param>
        private void ShowSampleInterval(bool triggerEnable, int interval)
        {
            // With the trigger on, the slider allows 1 to 240. Without it, the lowest value is 16.
            if (triggerEnable)
            {
                sliderCycle.Minimum = 1;
                sliderCycle.Maximum = 240;
            }
            else
            {
                sliderCycle.Minimum = 16;
                sliderCycle.Maximum =240;
            }
            // Clamps the requested value into the current range. For example, 300 becomes 240, and
            // 5 becomes 16 when the trigger is off.
            if (interval > sliderCycle.Maximum)
                interval = sliderCycle.Maximum ;
            else if (interval < sliderCycle.Minimum)
                interval = sliderCycle.Minimum ;
            sliderCycle.Value = interval;
            // Each slider step counts 0.0625 ms, plus a fixed 0.000005. For example, 16 gives
            // 1.000005, shown as "1.0000 ms", and 240 gives "15.0000 ms".
            double Time = interval*0.0625+(0.005/1000);
            this.sliderCycle.Text = Time.ToString("0.0000") + " ms";
        }

        /// <summary>
        /// 控制按钮使能
        /// </summary>
        private void ControleItemEnable(bool isConnected, bool isRunning, bool isTrigger, bool isTesting)
        {
            // Disconnected state: only the viewing and file tools stay usable, and start, stop and
            // the trigger controls are off. The grid is not touched here; UpdateUi enables it in
            // this state.
            if (isConnected == false)
            {
                //工具栏
                this.btnStartWave.Enabled = false;
                this.btnStopWave.Enabled = false;
                this.btnMaxWave.Enabled = true;
                this.btnZoomIn.Enabled = true;
                this.btnZoomOut.Enabled = true;
                this.btnSaveWave.Enabled = true;
                this.buttonLoadWave.Enabled = true;
                //波形调整
                this.trackBarPosX.Enabled = true;
                this.trackBarPosY.Enabled = true;
                this.trackBarRatioX.Enabled = true;
                this.trackBarRatioY.Enabled = true;
                //工具栏
                this.btnEnableConditionWave.Enabled = false;
                this.btnUnEnableConditionWave.Enabled = false;
                //触发三控件组
                this.epCommon.Visible = false;
                this.epConditionA.Visible = false;
                this.epConditionB.Visible = false;
                //图片拉伸
                this.chartWave.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
                this.chartWave.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
                return;
            }

            // Start and stop are always opposite: only the action that fits the current state is
            // offered.
            if (isRunning)
            {
                this.btnStartWave.Enabled = false;
                this.btnStopWave.Enabled = true;
            }
            else
            {
                this.btnStartWave.Enabled = true;
                this.btnStopWave.Enabled = false;
            }
            // While capturing or testing, editing, zooming, file and layout controls are locked.
            // Trigger panels are shown read-only only when a trigger is enabled.
            if (isRunning || isTesting)
            {
                //工具栏
                this.btnMaxWave.Enabled = false;
                this.btnZoomIn.Enabled = false;
                this.btnZoomOut.Enabled = false;
                this.btnSaveWave.Enabled = false;
                this.buttonLoadWave.Enabled = false;
                //波形调整
                this.trackBarPosX.Enabled = false;
                this.trackBarPosY.Enabled = false;
                this.trackBarRatioX.Enabled = false;
                this.trackBarRatioY.Enabled = false;
                //工具栏
                dataGridViewX1.Enabled = false;
                this.btnEnableConditionWave.Enabled = false;
                this.btnUnEnableConditionWave.Enabled = false;
                //图片拉伸
                this.chartWave.ChartAreas[0].AxisX.ScaleView.Zoomable = false;
                this.chartWave.ChartAreas[0].AxisY.ScaleView.Zoomable = false;
                //触发三控件组
                if (isTrigger)
                {
                    // The trigger settings stay visible but disabled, so they cannot be changed
                    // during a capture.
                    this.epCommon.Visible = true;
                    this.epConditionA.Visible = true;
                    this.epConditionB.Visible = true;
                    this.epCommon.Enabled = false;
                    this.epConditionA.Enabled = false;
                    this.epConditionB.Enabled = false;
                }
                else
                {
                    this.epCommon.Visible = false;
                    this.epConditionA.Visible = false;
                    this.epConditionB.Visible = false;
                }

                //图像配置部分
                this.epSamplingPeriod.Enabled = false;
                this.epSmooth.Enabled = false;
                return;
            }

            //工具栏
            this.btnMaxWave.Enabled = true;
            this.btnZoomIn.Enabled = true;
            this.btnZoomOut.Enabled = true;
            this.btnSaveWave.Enabled = true;
            this.buttonLoadWave.Enabled = true;
            //波形调整
            this.trackBarPosX.Enabled = true;
            this.trackBarPosY.Enabled = true;
            this.trackBarRatioX.Enabled = true;
            this.trackBarRatioY.Enabled = true;
            //工具栏
            dataGridViewX1.Enabled = true;
            //触发控件组
            if (isTrigger)
            {
                // Idle and connected with a trigger: the trigger panels are editable and the
                // compensation panel is hidden. The else branch shows the reverse layout, so only
                // one of the two is visible at a time.
                this.btnEnableConditionWave.Enabled = false;
                this.btnUnEnableConditionWave.Enabled = true;
                //触发三控件组
                this.epCommon.Visible = true;
                this.epConditionA.Visible = true;
                this.epConditionB.Visible = true;
                this.epAlveolusCompensate.Visible = false;
                this.epCommon.Enabled = true;
                this.epConditionA.Enabled = true;
                this.epConditionB.Enabled = true;
            }
            else
            {
                this.btnEnableConditionWave.Enabled = true;
                this.btnUnEnableConditionWave.Enabled = false;
                //触发三控件组
                this.epCommon.Visible = false;
                this.epConditionA.Visible = false;
                this.epConditionB.Visible = false;
                this.epAlveolusCompensate.Visible = true;
            }
            //图像配置部分
            this.epSamplingPeriod.Enabled = true;
            this.epSmooth.Enabled = true;
            //图片拉伸
            this.chartWave.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            this.chartWave.ChartAreas[0].AxisY.ScaleView.Zoomable = true;

        }
        #endregion
        #region 更新图片
        /// <summary>
        /// Redraws all stored points of the monitored waveforms and fits both axes to them. This
        /// happens only when capture is stopped; while monitoring, the series are just cleared.
        /// </summary>
        private void UpdateWaveImage()
        {
            try
            {
                // BeginInit and EndInit in the finally block batch the clearing and re-adding, so
                // the chart repaints once. This also holds for the early return.
                this.chartWave.BeginInit();
                //先清除已启用曲线的波形数据
                foreach (Series serie in this.chartWave.Series)
                {
                    if (serie.Enabled)
                    {
                        DataPointCollectionHelper.ClearDataPoint(serie.Points);
                    }
                }
                // The min and max start at opposite extremes, so the first point sets both. If no
                // points were read, or all share one time or value, min is not below max and the
                // axis falls back to 0 to 1000.
                double posMin = double.MaxValue;
                double posMax = double.MinValue;
                double valMin = double.MaxValue;
                double valMax = double.MinValue;
                {
                    if (Kernel.Instance.WaveManager.IsMonitor == false)
                    {
                        var monis = Kernel.Instance.WaveManager.MonitorCollection;
                        // With nothing monitored, the cleared chart is left without touching the
                        // axes.
                        if (monis.Count == 0) return;
                        int index = -1;
                        foreach (var item in monis)
                        {
                            index++;
                            // The series index follows the order of MonitorCollection, which
                            // matches how InitSeries bound waveforms to series.
                            DataPointCollection points = this.chartWave.Series[index].Points;
                            if (item.WaveformPoints.Count == 0) continue;
                            // Keeps only the newest 30000 samples in the stored list itself. For
                            // example, 30500 points lose their first 500.
                            if (item.WaveformPoints.Count > 30000)
                            {
                                item.WaveformPoints.RemoveRange(0, item.WaveformPoints.Count - 30000);
                            }
                            foreach (var data in item.WaveformPoints)
                            {
                                points.AddXY(data.US, data.Val);
                                //最大和最小值
                                if (data.Val < valMin)
                                    valMin = data.Val;
                                if (data.Val > valMax)
                                    valMax = data.Val;
                            }
                            //时间范围
                            if (item.WaveformPoints[0].US < posMin)
                                posMin = item.WaveformPoints[0].US;
                            // The time range uses the first and last stored sample, which assumes
                            // samples are kept in time order.
                            if (item.WaveformPoints[item.WaveformPoints.Count - 1].US > posMax)
                                posMax = item.WaveformPoints[item.WaveformPoints.Count - 1].US;
                        }
                    }

                    //设置时间范围
                    if (posMin < posMax)
                        chartHelper.SetRangeAxisX(posMin, posMax);
                    else
                        chartHelper.SetRangeAxisX(0.0, 1000.0);
                    //设置坐标轴
                    if (valMin < valMax)//存在有效的数据点
                        chartHelper.SetRangeAxisY(valMin, valMax);
                    else
                        chartHelper.SetRangeAxisY(0.0, 1000.0);

                }
            }
            finally
            {
                this.chartWave.EndInit();
            }
        }
        #endregion
        #region 开始 采集原始波形 停止对原始波形
        /// <summary>
        /// 启动
        /// </summary>
        private void btnStartWave_Click(object sender, EventArgs e)
        {
             // Resets the title, then refuses to start when no waveform is selected for
             // collection.
             this.Text = Properties.Resources.WaveForm_Waveform;//"波   形";
            var monis = FactoryWaveform.Instance.FactoryCollection.FindAll(
                delegate(Waveform wave) { return wave.EnableCollect; });
            if (monis.Count == 0)
            {
                MessageBoxEx.Show(
                    this
                    , Properties.Resources.WaveForm_NoChoiceMonPro//"没有选择监视项目"
                    , Properties.Resources.CommonNoticeTitle      //"提示"
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Warning);
                return;
            }
            // The combined data width of all selected waveforms may not exceed 64 bits. For
            // example, 32+32 is allowed, but 32+16+32 = 80 is rejected.
            int sumBits = 0;
            foreach (Waveform wave in monis)
            {
                sumBits += wave.DataBits;
            }
            if (sumBits > 64)
            {
                MessageBoxEx.Show(
                    this,
                    Properties.Resources.WaveForm_WavDatBitsNotExceed64+" !",
                     Properties.Resources.CommonNoticeTitle      /*"提示"*/,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            // Rebinds series to the current selection and clears any zoom before capture, so new
            // samples start on an empty, unzoomed chart.
            chartWave.BeginInit();
            this.InitSeries();
            chartWave.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chartWave.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
            // The X axis starts as one window of WaveformMonitorCount samples. This is the same
            // window size the timer later keeps.
            chartHelper.SetRangeAxisX(0, User.Default.WaveformMonitorCount - 1);
            chartWave.EndInit();
            // The trigger settings are applied before Start, so the capture begins with them.
            SetTriggerSetting();
            Kernel.Instance.WaveManager.Start();
            // The timer runs only if the manager really entered monitoring after Start.
            this.timer1.Enabled = Kernel.Instance.WaveManager.IsMonitor;
            UpdateUi();

        }
        /// <summary>
        ///  停止
        /// </summary>
        private void btnStopWave_Click(object sender, EventArgs e)
        {
            // Stops collection and the timer, then waits while timer1.Tag is true, which
            // timer1_Tick sets during a tick. The wait is at most 51 sleeps of 10 ms, about half a
            // second.
            Kernel.Instance.WaveManager.Stop();
            this.timer1.Enabled = false;
            int count = 0;
            while (((bool)timer1.Tag))
            {
                Thread.Sleep(10);
                count++;
                if (count > 50)
                    break;
            }
            // UpdateUi now sees monitoring off and unlocks the editing controls.
            UpdateUi();
            // Because IsMonitor is false, this redraws the full stored history, not just the
            // rolling window.
            UpdateWaveImage();
            // Replaces the Y range that UpdateWaveImage set from the plotted points with the
            // manager's own minimum and maximum.
            chartHelper.SetRangeAxisY(Kernel.Instance.WaveManager.GetWaveValueMinimum(),
                Kernel.Instance.WaveManager.GetWaveValueMaximum());
            
            //更新刷新定位尺寸
            UpdateWaveRatio();
        }
       
        /// <summary>
        /// 定时刷新波形显示
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Appends only the samples that arrived since the last tick and keeps a rolling window
            // of WaveformMonitorCount points per series.
            if (USBCommunicate.IsOpen == false) return;
            try
            {
                // Marks a tick as running; btnStopWave_Click waits on this flag.
                timer1.Tag = true;
                this.chartWave.BeginInit();
                var monis = Kernel.Instance.WaveManager.MonitorCollection;
                // Returning here still runs the finally block, so EndInit is called and the flag
                // is cleared.
                if (monis.Count == 0) return;
                int index = -1;
                int count = User.Default.WaveformMonitorCount;
                foreach (var item in monis)
                {
                    index++;
                    DataPointCollection points = this.chartWave.Series[index].Points;
                    Axis axisx = chartWave.ChartAreas[0].AxisX;
                    if (item.WaveformPoints.Count == 0) continue;
                    int newcount = item.WaveformPoints.Count;
                    // LastCopyOffset is the count already copied, so only the new tail is added.
                    // For example, with offset 1200 and 1350 points, indexes 1200 to 1349 are
                    // added.
                    for (int i = item.LastCopyOffset; i < newcount; i++)
                    {
                        points.AddXY(item.WaveformPoints[i].US, item.WaveformPoints[i].Val);
                    }
                    item.LastCopyOffset = newcount;
                    // After the stored list is trimmed to its newest 30000 points, the offset is
                    // set to 30000 so the next tick starts right after the kept tail. For example,
                    // 30250 points lose their first 250.
                    if (newcount > 30000)
                    {
                        item.WaveformPoints.RemoveRange(0, newcount - 30000);
                        item.LastCopyOffset = 30000;
                    }
                    // Drops the oldest chart points until the series is down to the window size. A
                    // full window then sets the X range to its first and last times; until then
                    // the axis shows 0 to the window size.
                    while (points.Count > count)
                    {
                        points.RemoveAt(0);
                    }
                    //调整坐标系
                    if (points.Count >= count)
                        chartHelper.SetRangeAxisX(
                            points[0].XValue,
                            points[points.Count - 1].XValue);
                    else
                        chartHelper.SetRangeAxisX(0, count);
                    chartHelper.SetRangeAxisY(
                        Kernel.Instance.WaveManager.GetWaveValueMinimum(),
                        Kernel.Instance.WaveManager.GetWaveValueMaximum());
                }
            }
            catch (Exception ex)
            {
                // Any failure in a tick is shown to the user. The timer pauses while the message
                // is open and resumes afterwards if monitoring is still running.
                timer1.Enabled = false;
                System.Windows.Forms.MessageBox.Show(ex.Message);
                timer1.Enabled = Kernel.Instance.WaveManager.IsMonitor;
            }
            finally
            {
                // Always ends the batched update and clears the running flag, even after an error
                // or early return.
                this.chartWave.EndInit();
                timer1.Tag = false;
            }
        }//private void timer1_Tick
        #endregion
    }
}
