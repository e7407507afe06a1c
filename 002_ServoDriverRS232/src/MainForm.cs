/*
 * The main MDI window of the servo-drive tool. It builds the ribbon and menus, puts localized
 * captions on them, opens child windows through ShowSingleWindow, and enables commands to match
 * the drive connection. Calls happen in this order: Load attaches the window delegates, and Shown
 * subscribes to the connection manager's events and starts timer1. Each timer1 tick looks for a
 * device and, if none is open, calls ShowConnectForm, which connects and then calls
 * UpdateUsbConection. Connection changes reported later pass through UpdateUsbStatus into
 * RefreshControlStatus. FormClosing asks for confirmation, then disconnects and detaches
 * everything.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;
using System.Diagnostics;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : Office2007RibbonForm
    {
        #region 构造
        /// <summary>
        /// InitializeComponent has to run first, because every later line writes to controls it
        /// creates. Captions from the resources then replace the designer's text, so the shown
        /// language follows the resource culture.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // The Other drop-down gets its sub-items here rather than in the designer. Only these
            // eight containers are placed in it by this constructor, in the order listed.
            btnOther.SubItems.AddRange(new BaseItem[]
                                                    {
                                                        itemContainerFftAnalysis,
                                                        itemContainerEncoderZero,
                                                        itemContainerCompensate,
                                                        itemContainerUpdateHw,
                                                        itemContainerRegister,
                                                        itemContainerAbout,
                                                        itemContainerLanguage,
                                                        itemContainerHelp
                                                    });
            // This is the initial title. RefreshControlStatus later rewrites Text with a "->"
            // suffix that shows the connection state.
            Text = @"melnoNex[" + Resources.MainForm_BraveVia + @"]";
            btnConnectDrive.Text = Resources.MainForm_Connect;
            btnUnConnectDrive.Text = Resources.MainForm_DisConnect;
            btnMonitor.Text = Resources.MainForm_Monitor;
            btnParameter.Text = Resources.MainForm_Parameter;
            btnWave.Text = Resources.MainForm_Waveform;
            btnUpdateGain.Text = Resources.MainForm_Gain;
            btnTestRun.Text = Resources.MainForm_PolotRun;
            btnCurrentAlarm.Text = Resources.MainForm_Warning;
            btnSettingPin.Text = Resources.MainForm_Pins;
            btnOther.Text = Resources.MainForm_Rests;
            // The "(&F)" suffix keeps Alt+F as the mnemonic for the start-button menu after the
            // caption is localized.
            office2007StartButton1.Text = Resources.InSignalConfigForm_Function + @"(&F)";
            btnMenuConnect.Text = Resources.MainForm_Connect;
            btnMenuUnConnect.Text = Resources.MainForm_DisConnect;
            btnMenuMonitor.Text = Resources.MainForm_Monitor;
            btnMenuParameter.Text = Resources.MainForm_Parameter;
            btnMenuWave.Text = Resources.MainForm_Waveform;
            btnMenuGain.Text = Resources.MainForm_Gain;
            btnMenuTestRun.Text = Resources.MainForm_PolotRun;
            btnMenuCurrentAlarm.Text = Resources.MainForm_Warning;
            btnMenuPinAssign.Text = Resources.MainForm_Pins;
            btnAppVersion.Text = Resources.AboutForm_About + @" melnoNex";
            btnMenuExit.Text = Resources.MainForm_Exit;
            ribbonTabItem1.Text = Resources.MainForm_AeroPeek;
            buttonItem1.Text = @"melnoNex[" + Resources.MainForm_BraveVia + @"]";
            btnFftAnalysis.Text = Resources.GainForm_FFTAnalysis;
            btnEncoderZero.Text = Resources.MainForm_EncoderClear;
            btnUpdateHardware.Text = Resources.MainForm_HardWareUpdate;
            btnTestParameter.Text = Resources.TestParameter_ParameterTesting;
            btnBoardTest.Text = Resources.MainForm_BoardTest;
            btnAlarmMask.Text = Resources.MainForm_ShiedingAlarm;
            buttonWriteSn.Text = Resources.MainForm_WriteModel;
            buttonRegister.Text = Resources.MainForm_DriveRegister;
            itemContainerAbout.Text = Resources.AboutForm_About + @" melnoNex";
            buttonAbout.Text = Resources.AboutForm_About + @" melnoNex";
            itemContainerLanguage.Text = Resources.LanguageForm_LanguageSelection;
            buttonLanguage.Text = Resources.LanguageForm_LanguageSelection;
            buttonAxisSetting.Text = Resources.AxisAddressForm_AxisSetting;
            buttonMenuAxisSetting.Text = Resources.AxisAddressForm_AxisSetting;
            itemContainerHelp.Text = Resources.AboutForm_About + @" melnoNex";
            buttonHelp.Text = Resources.MainForm_UserGuide;
            tsslStatus.Text = Resources.MainForm_Ready;
            buttonCompensate.Text = Resources.SimuInputForm_AnalogInputAdjust;
            // Startup is logged once, when the form is constructed.
            LogManager.WriteLog(LogLevel.Information, "MainForm", Resources.MainForm_ProgramState);
        }
        #endregion

        #region 变量定义

        /// <summary>
        /// Mdi子窗口变化
        /// </summary>
        public MdiWindowChangeDelegate MdiWindowChangeHandler;

        /// <summary>
        /// Attached in MainForm_Load to GetMdiWindowInstance. It returns a child window for a type
        /// without showing it and without any conflict check.
        /// </summary>
        public MdiWindowInstanceDelegate GetWindowInstanceHandler;

        /// <summary>
        /// Signature for ShowSingleWindow: it takes a form type and returns the shown form, or null
        /// when a conflicting window blocks it.
        /// </summary>
        public delegate Form MdiWindowChangeDelegate(Type type);

        /// <summary>
        /// Same shape as the other delegate type, but used for GetMdiWindowInstance, which only
        /// finds or creates the form.
        /// </summary>
        public delegate Form MdiWindowInstanceDelegate(Type type);
        #endregion

        #region 事件

        #region MainForm事件

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //初始化内核
            if (Kernel.Instance == null)
            {
                // Without a kernel, the method returns before either delegate is attached, so both
                // stay without a target.
                LogManager.WriteLog(LogLevel.Error, "MainForm_Load", "Kernel Error!");
                return;
            }
            
            // These two attachments are undone in MainForm_FormClosing.
            MdiWindowChangeHandler += ShowSingleWindow;
            GetWindowInstanceHandler += GetMdiWindowInstance; 
        }

        /// <summary>
        /// 窗体第一次显示,自动连接驱动器
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // The handlers call BeginInvoke, which needs the form's window handle, and that handle
            // exists by the time Shown fires. Both subscriptions are removed in FormClosing.
            USBConnectManager.GetInstance().UsbConnectChange += UpdateUsbStatus;
            USBConnectManager.GetInstance().AlarmScanHandler += AlarmInfoShow;

            // 启动定时器确定驱动器是否自动连接
            timer1.Enabled = true;
        }

        /// <summary>
        /// 窗体关闭验证
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user, including the Exit menu's Close call, ask for
            // confirmation. Other close reasons go straight to cleanup.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DialogResult result =
                    MessBoxPCRForm.MessageBoxExShow(Resources.MainForm_SureExitMelnonex,
                                Resources.GainForm_OperationTips,
                                MessageBoxButtons.OKCancel, 
                                MessageBoxIcon.Asterisk);
                if (result != DialogResult.OK)
                {
                    // A cancelled close leaves the connection, subscriptions and delegates
                    // untouched.
                    e.Cancel = true;
                    return;
                }
            }

            // The drive is disconnected before the handlers are removed. After that, the manager
            // singleton keeps no reference to this form.
            USBConnectManager.GetInstance().DisConnect();
            USBConnectManager.GetInstance().UsbConnectChange -= UpdateUsbStatus;
            USBConnectManager.GetInstance().AlarmScanHandler -= AlarmInfoShow;

            MdiWindowChangeHandler -= ShowSingleWindow;
            GetWindowInstanceHandler -= GetMdiWindowInstance;
            LogManager.WriteLog(LogLevel.Information, "MainForm", Resources.MainForm_ProgramClose);
        }

        #endregion

        #region Mdi子窗体事件

        /// <summary>
        /// 子窗体显示代理(主要对唯一实例窗体而设定)
        /// </summary>
        /// <returns>显示窗体</returns>
        private Form ShowSingleWindow(Type type)
        {
            // The requested type is first checked against the open children for mutually exclusive
            // windows. After that, an existing instance is reused or a new one is created.
            string conflictInfo;
            if (!ConflictFormCheck(type, out conflictInfo))
            {
                // A warning appears only when the check supplies a message. Either way the caller
                // gets null and no window opens.
                if (conflictInfo != null)
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(this,
                                      conflictInfo,
                                      Resources.CommonNoticeTitle,
                                      MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return null;
            }

            // Matching uses exact type equality, so a subclass of the requested type does not
            // count as an instance. An existing window is restored from minimized or maximized and
            // brought to the front.
            foreach (Form form in MdiChildren)
            {
                if (form.GetType() == type)
                {
                    form.WindowState = FormWindowState.Normal;
                    form.Activate();
                    Refresh();
                    return form;
                }
            }

            // The form is created by reflection from the type's full name in its own assembly. The
            // type therefore needs a public parameterless constructor.
            Form fm = type.Assembly.CreateInstance(type.ToString()) as Form;
            fm.MdiParent = this;
            fm.WindowState = FormWindowState.Normal;
            fm.Show();
            // For forms without a maximize box, Normal is applied again after Show.
            if (!fm.MaximizeBox)
            {
                fm.WindowState = FormWindowState.Normal;
            }
            Refresh();
            return fm;
        }

        /// <summary>
        /// Returns the first open child of the exact type. Otherwise it creates one, parented to
        /// this window but not shown, so the caller decides when to show it.
        /// </summary>
        private Form GetMdiWindowInstance(Type type)
        {
            foreach (Form form in MdiChildren)
            {
                if (form.GetType() == type)
                {
                    return form;
                }
            }
            Form fm = type.Assembly.CreateInstance(type.ToString()) as Form;
            fm.MdiParent = this;
            fm.WindowState = FormWindowState.Normal;
            return fm;
        }
        #endregion

        #region Button事件

        #region 监视

        private void btnMonitor_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof (MonitorForm));
        }
        #endregion

        #region 连接

        /// <summary>
        /// 检测到USB状态发生改变(判断驱动器是否已经连接上)
        /// </summary>
        /// <param name="isConnected"></param>
        private void UpdateUsbStatus(bool isConnected)
        {
            // The connection manager may raise this event off the UI thread, so the control
            // updates run through BeginInvoke on the UI thread.
            Action<bool> act = (bool connect) =>
            {
                RefreshControlStatus(connect);
                // A connect was requested but the manager no longer reports a connection, for
                // example after the link dropped. Polling restarts so a later tick can offer the
                // connect dialog again.
                if (USBConnectManager.GetInstance().ConnectCommand && !USBConnectManager.GetInstance().ConnectStatus)
                {
                    timer1.Enabled = true;
                }
            };
            // BeginInvoke returns at once. The controls change later, when the message loop runs
            // the action.
            BeginInvoke(act, new object[] { isConnected });
        }

        /// <summary>
        /// 更新连接图片
        /// </summary>
        /// <param name="bConnected"></param>
        private void UpdateUsbConection(bool bConnected)
        {
            // ShowConnectForm calls this with true after a successful connection and with false
            // when its dialog is cancelled. Buttons are updated first, then parameters are read or
            // reset.
            RefreshControlStatus(bConnected);

            //读取驱动器参数
            if (bConnected)
            {
                bool isHighVer = true;
                // A Boot hardware version skips both progress dialogs and the version read. Only
                // the buttons change.
                if (AppVersion.HardVer == AppVersion.HardVersion.Boot)
                {
                    isHighVer = false;
                }
                if (isHighVer)
                {
                    ProgressBarForm progressBar = new ProgressBarForm();
                    progressBar.SetTitle(Resources.MainForm_GetInformation);
                    progressBar.SetTip(Resources.MainForm_GetDriveInformation + @"...",
                                       Resources.MainForm_GainFailed);
                    // The first modal progress dialog runs SetFactorySetting as its work. The
                    // second dialog, reading parameters from the drive, opens only if the first
                    // returns Yes.
                    progressBar.WorkHandler += Kernel.Instance.ParameterManager.SetFactorySetting;
                    DialogResult dr = progressBar.ShowDialog();

                    //参数设置
                    DialogResult bParameter = DialogResult.Yes;
                    // bParameter starts as Yes. If the first dialog returns No, the read is
                    // skipped but bParameter is still Yes, so LoadParameterData and
                    // SaveParameterInitValue run anyway.
                    if (dr == DialogResult.Yes)
                    {
                        ProgressBarForm progressParaBar = new ProgressBarForm();
                        progressParaBar.SetTitle(Resources.ParameterForm_ReadParameter);
                        progressParaBar.SetTip(Resources.ParameterForm_ReadParameterFromMotor + @"...",
                                               Resources.ParameterForm_ReadDriveParaFailed);
                        progressParaBar.WorkHandler += Kernel.Instance.ParameterManager.LoadFromServoDriver;
                        bParameter = progressParaBar.ShowDialog();
                    }
                    // This static flag is set after every non-Boot connection, whatever the two
                    // dialogs returned.
                    ParameterLoadModeForm.ParameterLoad = true;

                    if (bParameter == DialogResult.Yes)
                    {
                        Kernel.Instance.ParameterManager.LoadParameterData();
                        Kernel.Instance.ParameterManager.SaveParameterInitValue();
                    }
                    // The version query runs for every non-Boot connection, even if reading
                    // parameters failed.
                    Kernel.Instance.ParameterManager.SystemParameterData.GetDFVersionNo();
                }
            }
            else
            {
                // On the disconnected path, the parameter manager is refilled from factory
                // settings instead of from the drive.
                Kernel.Instance.ParameterManager.LoadFromFactorySetting();
            }
        }

        /// <summary>
        /// 更新连接状态
        /// </summary>
        /// <param name="bConnected">连接状态</param>
        private void RefreshControlStatus(bool bConnected)
        {
            //按钮状态
            btnConnectDrive.Enabled = !bConnected;
            // Most drive commands simply follow bConnected. The exceptions come below: hardware
            // update, machine detect, axis setting, compensation and the pin-assign menu item.
            btnUnConnectDrive.Enabled = bConnected;
            btnFftAnalysis.Enabled = bConnected;
            btnEncoderZero.Enabled = bConnected;
            // Hardware update is offered only when connected and ReadServoDriverName is empty. The
            // disconnect branch below clears that name.
            btnUpdateHardware.Enabled = bConnected && (String.IsNullOrEmpty(LanguageManager.ReadServoDriverName));
            btnMonitor.Enabled = bConnected;
            btnTestParameter.Enabled = bConnected;
            btnBoardTest.Enabled = bConnected;
            btnCurrentAlarm.Enabled = bConnected;
            btnAlarmMask.Enabled = bConnected;
            btnCurrentAlarm.Enabled = bConnected;
            buttonParamAnalyze.Enabled = bConnected;
            btnTestRun.Enabled = bConnected;
            btnSettingPin.Enabled = bConnected;
            btnUpdateGain.Enabled = bConnected;
            buttonWriteSn.Enabled = bConnected;
            buttonRegister.Enabled = bConnected;
            buttonCompensate.Enabled = bConnected;
            // Machine detection stays available with or without a drive.
            buttonMachineDetect.Enabled = true;

            if (bConnected)
            {
                tsslStatus.Text = bConnected ? Resources.MainForm_IsConnectDrive : Resources.MainForm_IsDisconnectDrive;
            }
            else
            {
                tsslStatus.Text = Resources.MainForm_FaclityDisconnect;
                // The name is cleared on disconnect, so the next connection starts with an empty
                // value.
                LanguageManager.ReadServoDriverName = "";
            }

            btnMenuConnect.Enabled = !bConnected;
            btnMenuUnConnect.Enabled = bConnected;
            btnMenuMonitor.Enabled = bConnected;
            btnMenuCurrentAlarm.Enabled = bConnected;
            btnMenuTestRun.Enabled = bConnected;
            btnMenuGain.Enabled = bConnected;

            // Only a connected drive of type "M2" enables axis setting and shows the axis address.
            // Connected M2 gives a title of the form prefix + "->" + connect text + " # " +
            // address. Any other connected type gives prefix + "->" + connect text.
            if (bConnected && LanguageManager.CurrentServoType == "M2")
            {
                buttonMenuAxisSetting.Enabled = buttonAxisSetting.Enabled = true;
                Text = String.Format("melnoNex[" + Resources.MainForm_BraveVia + "]->{0}",
                                     bConnected
                                         ? (Resources.MainForm_Connect + @" # " + AxisAddressManager.ReadAxisAddress())
                                         : Resources.BoardTestForm_Break);
            }
            else
            {
                buttonMenuAxisSetting.Enabled = buttonAxisSetting.Enabled = false;
                Text = String.Format("melnoNex[" + Resources.MainForm_BraveVia + "]->{0}",
                                     bConnected
                                         ? Resources.MainForm_Connect
                                         : Resources.BoardTestForm_Break);
            }
            // This assignment replaces the bConnected value set earlier. Compensation ends up
            // enabled only for a connected "AP" drive.
            buttonCompensate.Enabled = bConnected && LanguageManager.CurrentServoType == "AP";
            // The pin-assign menu item is hidden from "AP" drives. The ribbon pin button follows
            // only the connection state.
            btnMenuPinAssign.Enabled = bConnected && LanguageManager.CurrentServoType != "AP";
        }

        private void btnConnectDrive_Click(object sender, EventArgs e)
        {
            // The button and the timer share this connect path.
            ShowConnectForm();
        }
        #endregion

        #region 断开连接
        private void btnUnConnectDrive_Click(object sender, EventArgs e)
        {
            // DisConnect is called only after the user confirms. The buttons are not refreshed
            // here directly; UpdateUsbStatus does that when the manager reports the change.
            if (MessBoxPCRForm.MessageBoxExShow(Resources.MainForm_DisconnectNotice,
                                 Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel,
                                 MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                USBConnectManager.GetInstance().DisConnect();
            }
        }
        #endregion

        #region FFT分析
        private void btnFftAnalysis_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(FftAnalysisForm));
        }
        #endregion

        #region 编码器清零
        private void btnEncoderZero_Click(object sender, EventArgs e)
        {
            // This makes the confirmation box use the system's localized button texts.
            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;   //确认消息框按钮汉化
            string warningMessage = Resources.MainForm_InitEncoder + Environment.NewLine + Resources.MainForm_TipsBeforeEncoderZero1 + Environment.NewLine + Resources.MainForm_TipsBeforeEncoderZero2;
            if (DevComponents.DotNetBar.MessageBoxEx.Show(warningMessage, Resources.CommonNoticeTitle,
                  MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // The clear is a request followed by a status read 50 ms later. It counts as
            // successful only if both return true.
            bool result = Kernel.Instance.InstallManagement.RequestClearEncoder();
            if (result)
            {
                // The sleep runs on the UI thread, so the window is unresponsive for those 50 ms.
                Thread.Sleep(50);
                result = Kernel.Instance.InstallManagement.GetClearStatus();
            }

            if (result)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.MainForm_EncoderInitComplete,
                                    Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.MainForm_EncoderInitFailed,
                    Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 更新硬件
        private void btnUpdateHardware_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(AutoUpgradeHardwareForm));
        }
        #endregion

        #region 参数设置
        private void btnParameter_Click(object sender, EventArgs e)
        {
            // The click does nothing while ParameterForm's static ParameterFormOnly flag is set.
            if (ParameterForm.ParameterFormOnly)
            {
                return;
            }
            ParameterLoadModeForm loadModeForm = new ParameterLoadModeForm();
            // Parameter messages are allowed only while the manager reports a live connection.
            if (USBConnectManager.GetInstance().ConnectStatus == false)
            {
                ParameterForm.MessageAllow = false;
            }
            else
            {
               ParameterForm.MessageAllow = true;
            }
            loadModeForm.ShowDialog();
            // ParameterForm opens only if the load-mode dialog set ParameterLoadResult.
            // ShowSingleWindow can still refuse it if a Gain, PinAssign or SimuInput window is
            // open.
            if (ParameterLoadModeForm.ParameterLoadResult)
            {
                ShowSingleWindow(typeof(ParameterForm));
            }
        }
        #endregion

        #region 参数测试
        private void btnTestParameter_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(TestParameter));
        }
        #endregion

        #region 报警提示

        /// <summary>
        /// 警报读取
        /// </summary>
        /// <param name="alarmExist"></param>
        private void AlarmInfoShow(bool alarmExist)
        {
            // Alarm events reporting no alarm, and any alarm raised during machine detection, are
            // ignored.
            if (!alarmExist)
            {
                return;
            }
            if (Kernel.Instance.IsMachineDetectState)
            {
                return;
            }
            // The event may come from a non-UI thread, so opening the alarm window is posted to
            // the UI thread.
            Action act = new Action(() => { ShowSingleWindow(typeof(CurrentAlarmForm)); });
            BeginInvoke(act);
        }

        /// <summary>
        /// 警报读取
        /// </summary>
        private void btnCurrentAlarm_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(CurrentAlarmForm));
        }

        #endregion

        #region 波形显示
        private void btnWave_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(WaveForm));
        }

        #endregion

        #region 试运行
        private void btnTestRun_Click(object sender, EventArgs e)
        {
            // Trial run is refused while either query on the drive returns true.
            if (Kernel.Instance.TrialRunManagement.GetServoStatus()
                || Kernel.Instance.TrialRunManagement.ReadStatusKind())
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;   //确认消息框按钮汉化
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.MainForm_ExterServoAccess,
                                     Resources.CommonNoticeTitle, MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
                return;
            }
            // Reads parameter assortment 0x09, number 0x02 from the drive. A value of 0x01 blocks
            // the trial run with a notice.
            ParameterEntry paraPowerOn = new ParameterEntry();
            paraPowerOn.Assortment = 0x09;
            paraPowerOn.No = 0x02;
            paraPowerOn.ReceiveValue();
            if (paraPowerOn.Value == 0x01)
            {
                MessageBoxEx.Show(Resources.MainForm_OperateNotice1);
                return;
            }
            // TestRunForm and TestRunStepForm count as one window. If either is open, it is
            // brought forward and no new TestRunForm is created.
            foreach (Form form in MdiChildren)
            {
                if (form.GetType() == typeof(TestRunForm) || form.GetType() == typeof(TestRunStepForm))
                {
                    form.WindowState = FormWindowState.Normal;
                    form.Activate();
                    Refresh();
                    return; 
                }
            }
            ShowSingleWindow(typeof(TestRunForm));
        }
        #endregion

        #region 引脚设置
        private void btnSettingPin_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(PinAssignForm));
        }
        #endregion

        #region 增益调整
        private void btnUpdateGain_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(GainForm));
        }
        #endregion

        #region 退出
        private void btnMenuExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing with the user-closing reason, so the exit confirmation
            // still appears.
            Close();
        }

        #endregion

        #region USB连接
        private void btnMenuConnect_Click(object sender, EventArgs e)
        {
            // Each menu handler below forwards to the matching ribbon handler, so both entry
            // points follow the same checks.
            btnConnectDrive_Click(sender, e);
        }
        #endregion

        #region USB断开
        private void btnMenuUnConnect_Click(object sender, EventArgs e)
        {
            btnUnConnectDrive_Click(sender, e);
        }
        #endregion


        #region 更新硬件
        private void btnMenuUpdateHardware_Click(object sender, EventArgs e)
        {
            // Same behavior as the ribbon's hardware-update button.
            btnUpdateHardware_Click(sender, e);
        }
        #endregion

        #region 监视
        private void btnMenuMonitor_Click(object sender, EventArgs e)
        {
            btnMonitor_Click(sender, e);
        }
        #endregion

        #region 参数设置
        private void btnMenuParameter_Click(object sender, EventArgs e)
        {
            btnParameter_Click(sender, e);
        }
        #endregion

        #region 参数测试

        private void btnMenuParameterTest_Click(object sender, EventArgs e)
        {
            // Same behavior as the ribbon's parameter-test item.
            btnTestParameter_Click(sender, e);
        }
        #endregion

        #region 当前警报
        private void btnMenuCurrentAlarm_Click(object sender, EventArgs e)
        {
            btnCurrentAlarm_Click(sender, e);
        }

        #endregion

        #region 波形显示
        private void btnMenuWave_Click(object sender, EventArgs e)
        {
            btnWave_Click(sender, e);
        }
        #endregion

        #region 试运行
        private void btnMenuTestRun_Click(object sender, EventArgs e)
        {
            btnTestRun_Click(sender, e);
        }
        #endregion

        #region 引脚设置
        private void btnMenuPinAssign_Click(object sender, EventArgs e)
        {
            btnSettingPin_Click(sender, e);
        }
        #endregion


        #region 增益调整
        private void btnMenuGain_Click(object sender, EventArgs e)
        {
            btnUpdateGain_Click(sender, e);
        }
        #endregion

        #region 版本信息显示
        private void btnAppVersion_Click(object sender, EventArgs e)
        {
            // Both About entries open this modal dialog, not an MDI child.
            AboutForm fm = new AboutForm();
            fm.ShowDialog();
        }
        #endregion

        #region  语言选择
        private void buttonLanguage_Click(object sender, EventArgs e)
        {
            // The language dialog is modal and is created fresh on each click.
            LanguageForm fm = new LanguageForm();
            fm.ShowDialog();
        }
        #endregion

        #region  帮助
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // "zh-CN" selects the Chinese manual. Every other language gets the English one.
            string help = LanguageManager.CurrentLanguage == "zh-CN"
                              ? "melnoNex操作手册.pdf"
                              : "Operational Manual of melnoNex Software.pdf";
            string fileName = Path.Combine(StartupSettings.Help, help);
            // If the manual file is missing from the help folder, the click does nothing.
            if (File.Exists(fileName))
            {
                // Mono's shell execute on Linux does not hand documents to xdg-open, so it is called directly there.
                Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", "\"" + fileName + "\"") : new ProcessStartInfo(fileName));
            }
        }
        #endregion

        #region 轴设定
        /// <summary>
        /// 轴设置
        /// </summary>
        private void buttonAxisAddress_Click(object sender, EventArgs e)
        {
            // Axis setting is a modal dialog, so it is not subject to the MDI conflict rules.
            var form = new AxisAddressForm();
            form.ShowDialog();
        }
        #endregion

        #region 报警屏蔽
        /// <summary>
        /// 报警屏蔽
        /// </summary>
        private void btnMenuAlarmMask_Click(object sender, EventArgs e)
        {
            // Same window as the ribbon's alarm-mask item.
            ShowSingleWindow(typeof(AlarmMaskForm));
        }

        /// <summary>
        /// 报警屏蔽
        /// </summary>
        private void btnAlarmMask_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(AlarmMaskForm));
        }
        #endregion

        #region 型号设置
        /// <summary>
        /// 型号设置
        /// </summary>
        private void buttonWriteSn_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(MotorModelConfigForm));
        }
        #endregion

        #region 驱动器注册
        /// <summary>
        /// 驱动器注册
        /// </summary>
        private void buttonRegister_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof (RegisterForm));
        }
        #endregion

        #region 模拟量补偿
        /// <summary>
        /// 模拟量补偿
        /// </summary>
        private void buttonCompensate_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(SimuInputForm));
        }
        #endregion

        #region 整机检测
        /// <summary>
        /// 整机检测
        /// </summary>
        private void buttonMachineDetect_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(MachineDetectForm));
        }

        /// <summary>
        /// 老化测试
        /// </summary>
        private void buttonOldTest_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(OldParameterTestForm));
        }
        #endregion

        #region 参数辨识
        /// <summary>
        /// 参数辨识
        /// </summary>
        private void buttonParamAnalyze_Click(object sender, EventArgs e)
        {
            ShowSingleWindow(typeof(AnalyzeParaForm));
        }
        #endregion

        #region 板卡测试
        /// <summary>
        /// 板卡测试
        /// </summary>
        private void btnBoardTest_Click(object sender, EventArgs e)
        {
            // "M2" drives get their own board-test window. Every other type uses the general one.
            if (LanguageManager.CurrentServoType == "M2")
            {
                ShowSingleWindow(typeof (BoardTestFormM2));
            }
            else
            {
                ShowSingleWindow(typeof (BoardTestForm));
            }
        }
        #endregion
        #endregion
        #endregion

        #region 辅助方法

        #region 子窗体冲突检测
        /// <summary>
        /// 子窗体冲突检测
        /// </summary>
        /// <param name="fmType"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        bool ConflictFormCheck(Type fmType, out string context)
        {
            // The types of the open children are collected once, then checked against pairs that
            // may not be open together. Parameter excludes Gain, PinAssign and SimuInput. Gain
            // excludes Parameter and PinAssign. PinAssign excludes Parameter and Gain. SimuInput
            // excludes Parameter.
            List<Type> types = new List<Type>();
            foreach (Form fm in MdiChildren)
            {
                types.Add(fm.GetType());
            }
            if (fmType == typeof(ParameterForm))
            {
                // The first rule that matches decides the message. With Gain and PinAssign both
                // open, a ParameterForm request reports the Gain conflict.
                if (types.Contains(typeof(GainForm)))
                {
                    context = Resources.MainForm_GainParaWinNoSimulOpen;
                    return false;
                }
                if (types.Contains(typeof(PinAssignForm)))
                {
                    context = Resources.MainForm_PinParaWinNoSimulOpen;
                    return false;
                }          
                if (types.Contains(typeof(SimuInputForm)))
                {
                    context = Resources.MainForm_SimuInputFormParaForm;
                    return false;
                }
            }
            else if (fmType == typeof(GainForm))
            {
                if (types.Contains(typeof(ParameterForm)))
                {
                    context = Resources.MainForm_ParaGainWinNoSimulOpen;
                    return false;
                }
                if (types.Contains(typeof(PinAssignForm)))
                {
                    context = Resources.MainForm_GainPinWinNoSimulOpen;
                    return false;
                }
            }
            else if (fmType == typeof(PinAssignForm))
            {
                if (types.Contains(typeof(ParameterForm)))
                {
                    context = Resources.MainForm_ParaPinWinNoSimulOpen;
                    return false;
                }
                if (types.Contains(typeof(GainForm)))
                {
                    context = Resources.MainForm_PinFormCannotOpenGain;
                    return false;
                }
            }
            else if (fmType == typeof(SimuInputForm))
            {
                if (types.Contains(typeof(ParameterForm)))
                {
                    context = Resources.MainForm_ParaFormSimuInputForm;
                    return false;
                }
            }
            // Types not listed above always pass, with a null message.
            context = null;
            return true;
           
        }
        #endregion

        #region 判断上次是否成功连接驱动器
        private void timer1_Tick(object sender, EventArgs e)
        {
            // With no device present, the tick does nothing and keeps polling at the designer's
            // 1500 ms interval.
            if (USBCommunicate.GetUSBDeviceNumber() > 0)
            {
                if (USBCommunicate.IsOpen)
                {
                    // A device is already open, so polling stops.
                    timer1.Enabled = false;
                }
                else
                {
                    // The connect dialog is already on screen, so polling stops and the dialog is
                    // brought forward instead of opened a second time.
                    if (SerialPortSettingsForm.GetInstance().Visible)
                    {
                        timer1.Enabled = false;
                        SerialPortSettingsForm.GetInstance().Activate();
                        return;
                    }
                    ShowConnectForm();
                }
            }
        }
        #endregion

        private void ShowConnectForm()
        {
            // Every child window except WaveForm and OldParameterTestForm is closed before a new
            // connection is set up.
            foreach (Form frm in this.MdiChildren)
            {
                if (frm.GetType() != typeof (WaveForm) && frm.GetType() != typeof (OldParameterTestForm))
                {
                    frm.Close();
                }

            }
            // The timer stops while the modal dialog is up, so a tick cannot try to open it again.
            timer1.Enabled = false;
            if (SerialPortSettingsForm.GetInstance().ShowDialog() == DialogResult.OK)
            {
                // The chosen device is tested before the connection starts. A failed test leaves
                // the connection unchanged and polling stopped.
                if (USBConnectManager.GetInstance().ConnectionTest(SerialPortSettingsForm.GetInstance().SelectedUsbIndex))
                {
                    USBConnectManager.GetInstance().StartConnect(SerialPortSettingsForm.GetInstance().SelectedUsbIndex);
                    // The kernel is refreshed after the connection starts and before
                    // UpdateUsbConection reads parameters through it.
                    Kernel.RefreshInstance();
                    UpdateUsbConection(true);
                }
                else
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(this,
                        Resources.MainForm_AbnormalCommucateDisconnect,
                        Resources.CommonErrorTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // When the dialog is cancelled, the controls switch to disconnected and factory
                // settings load. Any exception from that is caught and dropped.
                try
                {
                    UpdateUsbConection(false);
                    timer1.Enabled = false;
                }
                catch
                {

                }
            }
        }
        #endregion

    }
}
