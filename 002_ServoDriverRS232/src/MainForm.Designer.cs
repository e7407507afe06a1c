namespace ServoDriverRS232
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.btnConnectDrive = new DevComponents.DotNetBar.ButtonItem();
            this.btnUnConnectDrive = new DevComponents.DotNetBar.ButtonItem();
            this.btnMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.btnParameter = new DevComponents.DotNetBar.ButtonItem();
            this.btnWave = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpdateGain = new DevComponents.DotNetBar.ButtonItem();
            this.btnTestRun = new DevComponents.DotNetBar.ButtonItem();
            this.btnCurrentAlarm = new DevComponents.DotNetBar.ButtonItem();
            this.btnSettingPin = new DevComponents.DotNetBar.ButtonItem();
            this.buttonAxisSetting = new DevComponents.DotNetBar.ButtonItem();
            this.btnOther = new DevComponents.DotNetBar.ButtonItem();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.btnMenuConnect = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuUnConnect = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuMonitor = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuParameter = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuWave = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuGain = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuTestRun = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuCurrentAlarm = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuPinAssign = new DevComponents.DotNetBar.ButtonItem();
            this.buttonMenuAxisSetting = new DevComponents.DotNetBar.ButtonItem();
            this.btnAppVersion = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenuExit = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerFftAnalysis = new DevComponents.DotNetBar.ItemContainer();
            this.btnFftAnalysis = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerEncoderZero = new DevComponents.DotNetBar.ItemContainer();
            this.btnEncoderZero = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerUpdateHw = new DevComponents.DotNetBar.ItemContainer();
            this.btnUpdateHardware = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerParameterTest = new DevComponents.DotNetBar.ItemContainer();
            this.btnTestParameter = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerBoardTest = new DevComponents.DotNetBar.ItemContainer();
            this.btnBoardTest = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerAlarmMask = new DevComponents.DotNetBar.ItemContainer();
            this.btnAlarmMask = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerWriteSn = new DevComponents.DotNetBar.ItemContainer();
            this.buttonWriteSn = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerRegister = new DevComponents.DotNetBar.ItemContainer();
            this.buttonRegister = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerCompensate = new DevComponents.DotNetBar.ItemContainer();
            this.buttonCompensate = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerMachineDetect = new DevComponents.DotNetBar.ItemContainer();
            this.buttonMachineDetect = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerOldTest = new DevComponents.DotNetBar.ItemContainer();
            this.buttonOldTest = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerParamAnalyze = new DevComponents.DotNetBar.ItemContainer();
            this.buttonParamAnalyze = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerAbout = new DevComponents.DotNetBar.ItemContainer();
            this.buttonAbout = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerLanguage = new DevComponents.DotNetBar.ItemContainer();
            this.buttonLanguage = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerHelp = new DevComponents.DotNetBar.ItemContainer();
            this.buttonHelp = new DevComponents.DotNetBar.ButtonItem();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ribbonControl1.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl1.CanCustomize = false;
            this.ribbonControl1.CaptionVisible = true;
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1,
            this.ribbonTabItem1});
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Location = new System.Drawing.Point(5, 1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.ribbonControl1.Size = new System.Drawing.Size(907, 101);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonControl1.SystemText.MaximizeRibbonText = "最大化功能区";
            this.ribbonControl1.SystemText.MinimizeRibbonText = "最小化功能区";
            this.ribbonControl1.SystemText.QatAddItemText = "添加至快速访问工具栏";
            this.ribbonControl1.SystemText.QatCustomizeMenuLabel = "<b>自定义快速访问工具栏</b>";
            this.ribbonControl1.SystemText.QatCustomizeText = "自定义快速访问工具栏...";
            this.ribbonControl1.SystemText.QatDialogAddButton = "添加>>";
            this.ribbonControl1.SystemText.QatDialogCancelButton = "取消";
            this.ribbonControl1.SystemText.QatDialogCaption = "自定义快速访问工具栏";
            this.ribbonControl1.SystemText.QatDialogCategoriesLabel = "从下列位置选择命令:";
            this.ribbonControl1.SystemText.QatDialogOkButton = "确定";
            this.ribbonControl1.SystemText.QatDialogPlacementCheckbox = "将快速访问工具栏放置在功能区下方";
            this.ribbonControl1.SystemText.QatDialogRemoveButton = "移除";
            this.ribbonControl1.SystemText.QatPlaceAboveRibbonText = "在功能区上方显示";
            this.ribbonControl1.SystemText.QatPlaceBelowRibbonText = "在功能区下方显示";
            this.ribbonControl1.SystemText.QatRemoveItemText = "从快速访问工具栏中移除";
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 0;
            this.ribbonControl1.Text = "ribbonControl1";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(907, 45);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = false;
            this.ribbonBar1.AutoSizeItems = false;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnConnectDrive,
            this.btnUnConnectDrive,
            this.btnMonitor,
            this.btnParameter,
            this.btnWave,
            this.btnUpdateGain,
            this.btnTestRun,
            this.btnCurrentAlarm,
            this.btnSettingPin,
            this.buttonAxisSetting,
            this.btnOther});
            this.ribbonBar1.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(846, 42);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar1.TabIndex = 11;
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleVisible = false;
            // 
            // btnConnectDrive
            // 
            this.btnConnectDrive.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnConnectDrive.Image = ((System.Drawing.Image)(resources.GetObject("btnConnectDrive.Image")));
            this.btnConnectDrive.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnConnectDrive.ImagePaddingVertical = 8;
            this.btnConnectDrive.Name = "btnConnectDrive";
            this.btnConnectDrive.SubItemsExpandWidth = 14;
            this.btnConnectDrive.Text = "连接";
            this.btnConnectDrive.Click += new System.EventHandler(this.btnConnectDrive_Click);
            // 
            // btnUnConnectDrive
            // 
            this.btnUnConnectDrive.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUnConnectDrive.Enabled = false;
            this.btnUnConnectDrive.Image = ((System.Drawing.Image)(resources.GetObject("btnUnConnectDrive.Image")));
            this.btnUnConnectDrive.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.btnUnConnectDrive.ImagePaddingVertical = 8;
            this.btnUnConnectDrive.Name = "btnUnConnectDrive";
            this.btnUnConnectDrive.SubItemsExpandWidth = 14;
            this.btnUnConnectDrive.Text = "断开";
            this.btnUnConnectDrive.Click += new System.EventHandler(this.btnUnConnectDrive_Click);
            // 
            // btnMonitor
            // 
            this.btnMonitor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMonitor.Enabled = false;
            this.btnMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btnMonitor.Image")));
            this.btnMonitor.Name = "btnMonitor";
            this.btnMonitor.SubItemsExpandWidth = 14;
            this.btnMonitor.Text = "监视";
            this.btnMonitor.Click += new System.EventHandler(this.btnMonitor_Click);
            // 
            // btnParameter
            // 
            this.btnParameter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnParameter.Image = ((System.Drawing.Image)(resources.GetObject("btnParameter.Image")));
            this.btnParameter.Name = "btnParameter";
            this.btnParameter.SubItemsExpandWidth = 14;
            this.btnParameter.Text = "参数";
            this.btnParameter.Click += new System.EventHandler(this.btnParameter_Click);
            // 
            // btnWave
            // 
            this.btnWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnWave.Image = ((System.Drawing.Image)(resources.GetObject("btnWave.Image")));
            this.btnWave.Name = "btnWave";
            this.btnWave.SubItemsExpandWidth = 14;
            this.btnWave.Text = "波形";
            this.btnWave.Click += new System.EventHandler(this.btnWave_Click);
            // 
            // btnUpdateGain
            // 
            this.btnUpdateGain.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUpdateGain.Enabled = false;
            this.btnUpdateGain.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateGain.Image")));
            this.btnUpdateGain.Name = "btnUpdateGain";
            this.btnUpdateGain.SubItemsExpandWidth = 14;
            this.btnUpdateGain.Text = "增益";
            this.btnUpdateGain.Click += new System.EventHandler(this.btnUpdateGain_Click);
            // 
            // btnTestRun
            // 
            this.btnTestRun.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnTestRun.Enabled = false;
            this.btnTestRun.Image = ((System.Drawing.Image)(resources.GetObject("btnTestRun.Image")));
            this.btnTestRun.Name = "btnTestRun";
            this.btnTestRun.SubItemsExpandWidth = 14;
            this.btnTestRun.Text = "试运行";
            this.btnTestRun.Click += new System.EventHandler(this.btnTestRun_Click);
            // 
            // btnCurrentAlarm
            // 
            this.btnCurrentAlarm.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCurrentAlarm.Enabled = false;
            this.btnCurrentAlarm.Image = ((System.Drawing.Image)(resources.GetObject("btnCurrentAlarm.Image")));
            this.btnCurrentAlarm.Name = "btnCurrentAlarm";
            this.btnCurrentAlarm.SubItemsExpandWidth = 14;
            this.btnCurrentAlarm.Text = "警报";
            this.btnCurrentAlarm.Click += new System.EventHandler(this.btnCurrentAlarm_Click);
            // 
            // btnSettingPin
            // 
            this.btnSettingPin.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSettingPin.Enabled = false;
            this.btnSettingPin.Image = ((System.Drawing.Image)(resources.GetObject("btnSettingPin.Image")));
            this.btnSettingPin.Name = "btnSettingPin";
            this.btnSettingPin.SubItemsExpandWidth = 14;
            this.btnSettingPin.Text = "引脚定义";
            this.btnSettingPin.Click += new System.EventHandler(this.btnSettingPin_Click);
            // 
            // buttonAxisSetting
            // 
            this.buttonAxisSetting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonAxisSetting.Enabled = false;
            this.buttonAxisSetting.Image = ((System.Drawing.Image)(resources.GetObject("buttonAxisSetting.Image")));
            this.buttonAxisSetting.Name = "buttonAxisSetting";
            this.buttonAxisSetting.SubItemsExpandWidth = 14;
            this.buttonAxisSetting.Text = "轴设定";
            this.buttonAxisSetting.Click += new System.EventHandler(this.buttonAxisAddress_Click);
            // 
            // btnOther
            // 
            this.btnOther.AutoExpandOnClick = true;
            this.btnOther.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOther.Image = ((System.Drawing.Image)(resources.GetObject("btnOther.Image")));
            this.btnOther.Name = "btnOther";
            this.btnOther.Text = "其他";
            // 
            // office2007StartButton1
            // 
            this.office2007StartButton1.AutoExpandOnClick = true;
            this.office2007StartButton1.CanCustomize = false;
            this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.office2007StartButton1.Image = ((System.Drawing.Image)(resources.GetObject("office2007StartButton1.Image")));
            this.office2007StartButton1.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.office2007StartButton1.ImagePaddingHorizontal = 0;
            this.office2007StartButton1.ImagePaddingVertical = 0;
            this.office2007StartButton1.Name = "office2007StartButton1";
            this.office2007StartButton1.ShowSubItems = false;
            this.office2007StartButton1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3});
            this.office2007StartButton1.Text = "功能(&F)";
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMenuConnect,
            this.btnMenuUnConnect,
            this.btnMenuMonitor,
            this.btnMenuParameter,
            this.btnMenuWave,
            this.btnMenuGain,
            this.btnMenuTestRun,
            this.btnMenuCurrentAlarm,
            this.btnMenuPinAssign,
            this.buttonMenuAxisSetting,
            this.btnAppVersion,
            this.btnMenuExit});
            // 
            // btnMenuConnect
            // 
            this.btnMenuConnect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuConnect.Image")));
            this.btnMenuConnect.Name = "btnMenuConnect";
            this.btnMenuConnect.SubItemsExpandWidth = 24;
            this.btnMenuConnect.Text = "连接";
            this.btnMenuConnect.Click += new System.EventHandler(this.btnMenuConnect_Click);
            // 
            // btnMenuUnConnect
            // 
            this.btnMenuUnConnect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuUnConnect.Enabled = false;
            this.btnMenuUnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuUnConnect.Image")));
            this.btnMenuUnConnect.Name = "btnMenuUnConnect";
            this.btnMenuUnConnect.SubItemsExpandWidth = 24;
            this.btnMenuUnConnect.Text = "断开";
            this.btnMenuUnConnect.Click += new System.EventHandler(this.btnMenuUnConnect_Click);
            // 
            // btnMenuMonitor
            // 
            this.btnMenuMonitor.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuMonitor.Enabled = false;
            this.btnMenuMonitor.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuMonitor.Image")));
            this.btnMenuMonitor.Name = "btnMenuMonitor";
            this.btnMenuMonitor.SubItemsExpandWidth = 24;
            this.btnMenuMonitor.Text = "监视";
            this.btnMenuMonitor.Click += new System.EventHandler(this.btnMenuMonitor_Click);
            // 
            // btnMenuParameter
            // 
            this.btnMenuParameter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuParameter.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuParameter.Image")));
            this.btnMenuParameter.Name = "btnMenuParameter";
            this.btnMenuParameter.SubItemsExpandWidth = 24;
            this.btnMenuParameter.Text = "参数";
            this.btnMenuParameter.Click += new System.EventHandler(this.btnMenuParameter_Click);
            // 
            // btnMenuWave
            // 
            this.btnMenuWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuWave.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuWave.Image")));
            this.btnMenuWave.Name = "btnMenuWave";
            this.btnMenuWave.SubItemsExpandWidth = 24;
            this.btnMenuWave.Text = "波形";
            this.btnMenuWave.Click += new System.EventHandler(this.btnMenuWave_Click);
            // 
            // btnMenuGain
            // 
            this.btnMenuGain.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuGain.Enabled = false;
            this.btnMenuGain.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuGain.Image")));
            this.btnMenuGain.Name = "btnMenuGain";
            this.btnMenuGain.SubItemsExpandWidth = 24;
            this.btnMenuGain.Text = "增益";
            this.btnMenuGain.Click += new System.EventHandler(this.btnMenuGain_Click);
            // 
            // btnMenuTestRun
            // 
            this.btnMenuTestRun.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuTestRun.Enabled = false;
            this.btnMenuTestRun.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuTestRun.Image")));
            this.btnMenuTestRun.Name = "btnMenuTestRun";
            this.btnMenuTestRun.SubItemsExpandWidth = 24;
            this.btnMenuTestRun.Text = "试运行";
            this.btnMenuTestRun.Click += new System.EventHandler(this.btnMenuTestRun_Click);
            // 
            // btnMenuCurrentAlarm
            // 
            this.btnMenuCurrentAlarm.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuCurrentAlarm.Enabled = false;
            this.btnMenuCurrentAlarm.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuCurrentAlarm.Image")));
            this.btnMenuCurrentAlarm.Name = "btnMenuCurrentAlarm";
            this.btnMenuCurrentAlarm.SubItemsExpandWidth = 24;
            this.btnMenuCurrentAlarm.Text = "报警";
            this.btnMenuCurrentAlarm.Click += new System.EventHandler(this.btnMenuCurrentAlarm_Click);
            // 
            // btnMenuPinAssign
            // 
            this.btnMenuPinAssign.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuPinAssign.Enabled = false;
            this.btnMenuPinAssign.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuPinAssign.Image")));
            this.btnMenuPinAssign.Name = "btnMenuPinAssign";
            this.btnMenuPinAssign.SubItemsExpandWidth = 24;
            this.btnMenuPinAssign.Text = "引脚定义";
            this.btnMenuPinAssign.Click += new System.EventHandler(this.btnMenuPinAssign_Click);
            // 
            // buttonMenuAxisSetting
            // 
            this.buttonMenuAxisSetting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonMenuAxisSetting.Enabled = false;
            this.buttonMenuAxisSetting.Image = ((System.Drawing.Image)(resources.GetObject("buttonMenuAxisSetting.Image")));
            this.buttonMenuAxisSetting.Name = "buttonMenuAxisSetting";
            this.buttonMenuAxisSetting.SubItemsExpandWidth = 24;
            this.buttonMenuAxisSetting.Text = "轴设定";
            this.buttonMenuAxisSetting.Click += new System.EventHandler(this.buttonAxisAddress_Click);
            // 
            // btnAppVersion
            // 
            this.btnAppVersion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAppVersion.Image = ((System.Drawing.Image)(resources.GetObject("btnAppVersion.Image")));
            this.btnAppVersion.Name = "btnAppVersion";
            this.btnAppVersion.SubItemsExpandWidth = 24;
            this.btnAppVersion.Text = "关于melnoNex";
            this.btnAppVersion.Click += new System.EventHandler(this.btnAppVersion_Click);
            // 
            // btnMenuExit
            // 
            this.btnMenuExit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuExit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnMenuExit.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuExit.Image")));
            this.btnMenuExit.Name = "btnMenuExit";
            this.btnMenuExit.SubItemsExpandWidth = 24;
            this.btnMenuExit.Text = "退出";
            this.btnMenuExit.Click += new System.EventHandler(this.btnMenuExit_Click);
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "功能预览";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "melnoNex[Kestrel]";
            // 
            // itemContainerFftAnalysis
            // 
            this.itemContainerFftAnalysis.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerFftAnalysis.Name = "itemContainerFftAnalysis";
            this.itemContainerFftAnalysis.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnFftAnalysis});
            // 
            // btnFftAnalysis
            // 
            this.btnFftAnalysis.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFftAnalysis.Enabled = false;
            this.btnFftAnalysis.Image = ((System.Drawing.Image)(resources.GetObject("btnFftAnalysis.Image")));
            this.btnFftAnalysis.Name = "btnFftAnalysis";
            this.btnFftAnalysis.Text = "FFT分析";
            this.btnFftAnalysis.Click += new System.EventHandler(this.btnFftAnalysis_Click);
            // 
            // itemContainerEncoderZero
            // 
            this.itemContainerEncoderZero.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerEncoderZero.Name = "itemContainerEncoderZero";
            this.itemContainerEncoderZero.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEncoderZero});
            // 
            // btnEncoderZero
            // 
            this.btnEncoderZero.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEncoderZero.Enabled = false;
            this.btnEncoderZero.Image = ((System.Drawing.Image)(resources.GetObject("btnEncoderZero.Image")));
            this.btnEncoderZero.Name = "btnEncoderZero";
            this.btnEncoderZero.Text = "编码器清除";
            this.btnEncoderZero.Click += new System.EventHandler(this.btnEncoderZero_Click);
            // 
            // itemContainerUpdateHw
            // 
            this.itemContainerUpdateHw.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerUpdateHw.Name = "itemContainerUpdateHw";
            this.itemContainerUpdateHw.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnUpdateHardware});
            // 
            // btnUpdateHardware
            // 
            this.btnUpdateHardware.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUpdateHardware.Enabled = false;
            this.btnUpdateHardware.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdateHardware.Image")));
            this.btnUpdateHardware.Name = "btnUpdateHardware";
            this.btnUpdateHardware.Text = "更新硬件";
            this.btnUpdateHardware.Click += new System.EventHandler(this.btnUpdateHardware_Click);
            // 
            // itemContainerParameterTest
            // 
            this.itemContainerParameterTest.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerParameterTest.Name = "itemContainerParameterTest";
            this.itemContainerParameterTest.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnTestParameter});
            // 
            // btnTestParameter
            // 
            this.btnTestParameter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnTestParameter.Enabled = false;
            this.btnTestParameter.Image = ((System.Drawing.Image)(resources.GetObject("btnTestParameter.Image")));
            this.btnTestParameter.Name = "btnTestParameter";
            this.btnTestParameter.Text = "参数测试";
            this.btnTestParameter.Click += new System.EventHandler(this.btnTestParameter_Click);
            // 
            // itemContainerBoardTest
            // 
            this.itemContainerBoardTest.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerBoardTest.Name = "itemContainerBoardTest";
            this.itemContainerBoardTest.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnBoardTest});
            // 
            // btnBoardTest
            // 
            this.btnBoardTest.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBoardTest.Enabled = false;
            this.btnBoardTest.Image = ((System.Drawing.Image)(resources.GetObject("btnBoardTest.Image")));
            this.btnBoardTest.Name = "btnBoardTest";
            this.btnBoardTest.Text = "板卡测试";
            this.btnBoardTest.Click += new System.EventHandler(this.btnBoardTest_Click);
            // 
            // itemContainerAlarmMask
            // 
            this.itemContainerAlarmMask.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerAlarmMask.Name = "itemContainerAlarmMask";
            this.itemContainerAlarmMask.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAlarmMask});
            // 
            // btnAlarmMask
            // 
            this.btnAlarmMask.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAlarmMask.Enabled = false;
            this.btnAlarmMask.Image = ((System.Drawing.Image)(resources.GetObject("btnAlarmMask.Image")));
            this.btnAlarmMask.Name = "btnAlarmMask";
            this.btnAlarmMask.Text = "报警屏蔽";
            this.btnAlarmMask.Click += new System.EventHandler(this.btnAlarmMask_Click);
            // 
            // itemContainerWriteSn
            // 
            this.itemContainerWriteSn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerWriteSn.Name = "itemContainerWriteSn";
            this.itemContainerWriteSn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonWriteSn});
            // 
            // buttonWriteSn
            // 
            this.buttonWriteSn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonWriteSn.Enabled = false;
            this.buttonWriteSn.Image = ((System.Drawing.Image)(resources.GetObject("buttonWriteSn.Image")));
            this.buttonWriteSn.Name = "buttonWriteSn";
            this.buttonWriteSn.Text = "写入型号";
            this.buttonWriteSn.Click += new System.EventHandler(this.buttonWriteSn_Click);
            // 
            // itemContainerRegister
            // 
            this.itemContainerRegister.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerRegister.Name = "itemContainerRegister";
            this.itemContainerRegister.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonRegister});
            // 
            // buttonRegister
            // 
            this.buttonRegister.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonRegister.Enabled = false;
            this.buttonRegister.Image = ((System.Drawing.Image)(resources.GetObject("buttonRegister.Image")));
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Text = "驱动器注册";
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // itemContainerCompensate
            // 
            this.itemContainerCompensate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerCompensate.Name = "itemContainerCompensate";
            this.itemContainerCompensate.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonCompensate});
            // 
            // buttonCompensate
            // 
            this.buttonCompensate.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonCompensate.Enabled = false;
            this.buttonCompensate.Image = ((System.Drawing.Image)(resources.GetObject("buttonCompensate.Image")));
            this.buttonCompensate.Name = "buttonCompensate";
            this.buttonCompensate.Text = "模拟量输入调整";
            this.buttonCompensate.Click += new System.EventHandler(this.buttonCompensate_Click);
            // 
            // itemContainerMachineDetect
            // 
            this.itemContainerMachineDetect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerMachineDetect.Name = "itemContainerMachineDetect";
            this.itemContainerMachineDetect.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonMachineDetect});
            // 
            // buttonMachineDetect
            // 
            this.buttonMachineDetect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonMachineDetect.Image = ((System.Drawing.Image)(resources.GetObject("buttonMachineDetect.Image")));
            this.buttonMachineDetect.Name = "buttonMachineDetect";
            this.buttonMachineDetect.Text = "整机测试";
            this.buttonMachineDetect.Click += new System.EventHandler(this.buttonMachineDetect_Click);
            // 
            // itemContainerOldTest
            // 
            this.itemContainerOldTest.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerOldTest.Name = "itemContainerOldTest";
            this.itemContainerOldTest.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonOldTest});
            // 
            // buttonOldTest
            // 
            this.buttonOldTest.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonOldTest.Image = ((System.Drawing.Image)(resources.GetObject("buttonOldTest.Image")));
            this.buttonOldTest.Name = "buttonOldTest";
            this.buttonOldTest.Text = "老化测试";
            this.buttonOldTest.Click += new System.EventHandler(this.buttonOldTest_Click);
            // 
            // itemContainerParamAnalyze
            // 
            this.itemContainerParamAnalyze.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerParamAnalyze.Name = "itemContainerParamAnalyze";
            this.itemContainerParamAnalyze.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonParamAnalyze});
            // 
            // buttonParamAnalyze
            // 
            this.buttonParamAnalyze.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonParamAnalyze.Image = ((System.Drawing.Image)(resources.GetObject("buttonParamAnalyze.Image")));
            this.buttonParamAnalyze.Name = "buttonParamAnalyze";
            this.buttonParamAnalyze.Text = "参数辨识";
            this.buttonParamAnalyze.Click += new System.EventHandler(this.buttonParamAnalyze_Click);
            // 
            // itemContainerAbout
            // 
            this.itemContainerAbout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerAbout.Name = "itemContainerAbout";
            this.itemContainerAbout.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonAbout});
            this.itemContainerAbout.Text = "关于melnoNex";
            // 
            // buttonAbout
            // 
            this.buttonAbout.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonAbout.Image = ((System.Drawing.Image)(resources.GetObject("buttonAbout.Image")));
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Text = "关于melnoNex";
            this.buttonAbout.Click += new System.EventHandler(this.btnAppVersion_Click);
            // 
            // itemContainerLanguage
            // 
            this.itemContainerLanguage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerLanguage.Name = "itemContainerLanguage";
            this.itemContainerLanguage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonLanguage});
            this.itemContainerLanguage.Text = "语言选择";
            // 
            // buttonLanguage
            // 
            this.buttonLanguage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonLanguage.Image = ((System.Drawing.Image)(resources.GetObject("buttonLanguage.Image")));
            this.buttonLanguage.Name = "buttonLanguage";
            this.buttonLanguage.Text = "语言选择";
            this.buttonLanguage.Click += new System.EventHandler(this.buttonLanguage_Click);
            // 
            // itemContainerHelp
            // 
            this.itemContainerHelp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerHelp.Name = "itemContainerHelp";
            this.itemContainerHelp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonHelp});
            this.itemContainerHelp.Text = "关于melnoNex";
            // 
            // buttonHelp
            // 
            this.buttonHelp.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp.Image")));
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Text = "使用手册";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2010Blue;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus});
            this.statusStrip1.Location = new System.Drawing.Point(5, 549);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip1.Size = new System.Drawing.Size(907, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslStatus
            // 
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(53, 17);
            this.tsslStatus.Text = "准备就绪";
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(221)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(917, 573);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "melnoNex[Kestrel]";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ribbonControl1.ResumeLayout(false);
            this.ribbonControl1.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem btnMenuConnect;
        private DevComponents.DotNetBar.ButtonItem btnMenuUnConnect;
        private DevComponents.DotNetBar.ButtonItem btnMenuMonitor;
        private DevComponents.DotNetBar.ButtonItem btnMenuParameter;
        private DevComponents.DotNetBar.ButtonItem btnMenuWave;
        private DevComponents.DotNetBar.ButtonItem btnMenuCurrentAlarm;
        private DevComponents.DotNetBar.ButtonItem btnMenuPinAssign;
        private DevComponents.DotNetBar.ButtonItem btnMenuGain;
        private DevComponents.DotNetBar.ButtonItem btnMenuExit;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem btnConnectDrive;
        private DevComponents.DotNetBar.ButtonItem btnUnConnectDrive;
        private DevComponents.DotNetBar.ButtonItem btnAppVersion;
        private DevComponents.DotNetBar.ButtonItem btnMonitor;
        private DevComponents.DotNetBar.ButtonItem btnParameter;
        private DevComponents.DotNetBar.ButtonItem btnWave;
        private DevComponents.DotNetBar.ButtonItem btnUpdateGain;
        private DevComponents.DotNetBar.ButtonItem btnTestRun;
        private DevComponents.DotNetBar.ButtonItem btnCurrentAlarm;
        private DevComponents.DotNetBar.ButtonItem btnSettingPin;
        private DevComponents.DotNetBar.ButtonItem btnOther;
        private DevComponents.DotNetBar.ItemContainer itemContainerFftAnalysis;
        private DevComponents.DotNetBar.ButtonItem btnFftAnalysis;
        private DevComponents.DotNetBar.ItemContainer itemContainerEncoderZero;
        private DevComponents.DotNetBar.ButtonItem btnEncoderZero;
        private DevComponents.DotNetBar.ItemContainer itemContainerUpdateHw;
        private DevComponents.DotNetBar.ButtonItem btnUpdateHardware;
        private DevComponents.DotNetBar.ItemContainer itemContainerParameterTest;
        private DevComponents.DotNetBar.ButtonItem btnTestParameter;
        private DevComponents.DotNetBar.ItemContainer itemContainerBoardTest;
        private DevComponents.DotNetBar.ButtonItem btnBoardTest;
        private DevComponents.DotNetBar.ItemContainer itemContainerAlarmMask;
        private DevComponents.DotNetBar.ButtonItem btnAlarmMask;
        private DevComponents.DotNetBar.ItemContainer itemContainerWriteSn;
        private DevComponents.DotNetBar.ButtonItem buttonWriteSn;
        private DevComponents.DotNetBar.ItemContainer itemContainerRegister;
        private DevComponents.DotNetBar.ButtonItem buttonRegister;
        private DevComponents.DotNetBar.ItemContainer itemContainerCompensate;
        private DevComponents.DotNetBar.ItemContainer itemContainerMachineDetect;
        private DevComponents.DotNetBar.ItemContainer itemContainerOldTest;
        private DevComponents.DotNetBar.ItemContainer itemContainerParamAnalyze;
        private DevComponents.DotNetBar.ButtonItem buttonCompensate;
        private DevComponents.DotNetBar.ButtonItem buttonMachineDetect;
        private DevComponents.DotNetBar.ButtonItem buttonOldTest;
        private DevComponents.DotNetBar.ButtonItem buttonParamAnalyze;
        private DevComponents.DotNetBar.ItemContainer itemContainerAbout;
        private DevComponents.DotNetBar.ItemContainer itemContainerLanguage;
        private DevComponents.DotNetBar.ButtonItem buttonAbout;
        private DevComponents.DotNetBar.ButtonItem buttonLanguage;
        private DevComponents.DotNetBar.ItemContainer itemContainerHelp;
        private DevComponents.DotNetBar.ButtonItem buttonHelp;
        private DevComponents.DotNetBar.ButtonItem btnMenuTestRun;
        private DevComponents.DotNetBar.ButtonItem buttonAxisSetting;
        private DevComponents.DotNetBar.ButtonItem buttonMenuAxisSetting;
        private System.Windows.Forms.Timer timer1;
    }
}
