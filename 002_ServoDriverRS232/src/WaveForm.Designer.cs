namespace ServoDriverRS232
{
    partial class WaveForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chartWave = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.trackBarRatioX = new System.Windows.Forms.TrackBar();
            this.trackBarPosX = new System.Windows.Forms.TrackBar();
            this.trackBarRatioY = new System.Windows.Forms.TrackBar();
            this.trackBarPosY = new System.Windows.Forms.TrackBar();
            this.labelPosY = new System.Windows.Forms.Label();
            this.labelRatioY = new System.Windows.Forms.Label();
            this.labelRatioX = new System.Windows.Forms.Label();
            this.labelPosX = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslPos = new System.Windows.Forms.ToolStripStatusLabel();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.epAddress = new DevComponents.DotNetBar.ExpandablePanel();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.waveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataBits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Monitor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerSetting = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.epSamplingPeriod = new DevComponents.DotNetBar.ExpandablePanel();
            this.sliderCycle = new DevComponents.DotNetBar.Controls.Slider();
            this.epSmooth = new DevComponents.DotNetBar.ExpandablePanel();
            this.sliderSmooth = new DevComponents.DotNetBar.Controls.Slider();
            this.epCommon = new DevComponents.DotNetBar.ExpandablePanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmbTriggerPosition = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cmbSingleTrigger = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cmbTriggerConditions = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.epConditionA = new DevComponents.DotNetBar.ExpandablePanel();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.cmbContidionObjA = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.cmbConditionFilterA = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.txtTriggerLevelA = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.cmbConditionSlopeA = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.epConditionB = new DevComponents.DotNetBar.ExpandablePanel();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.cmbContidionObjB = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.cmbConditionFilterB = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.txtTriggerLevelB = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.cmbConditionSlopeB = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.epAlveolusCompensate = new DevComponents.DotNetBar.ExpandablePanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPrSet = new System.Windows.Forms.TextBox();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnRefreshPrValue = new System.Windows.Forms.Button();
            this.btnStartTest = new System.Windows.Forms.Button();
            this.btnStopTest = new System.Windows.Forms.Button();
            this.lblTestStatus = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbControlModel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnControlModel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.rbmcOperateWave = new DevComponents.DotNetBar.RibbonBarMergeContainer();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.btnStartWave = new DevComponents.DotNetBar.ButtonItem();
            this.btnStopWave = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveWave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonLoadWave = new DevComponents.DotNetBar.ButtonItem();
            this.btnMaxWave = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoomIn = new DevComponents.DotNetBar.ButtonItem();
            this.btnZoomOut = new DevComponents.DotNetBar.ButtonItem();
            this.btnEnableConditionWave = new DevComponents.DotNetBar.ButtonItem();
            this.btnUnEnableConditionWave = new DevComponents.DotNetBar.ButtonItem();
            this.btnSettingWave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.comboBoxItem1 = new DevComponents.DotNetBar.ComboBoxItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chartWave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatioX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatioY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderSmooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.epAddress.SuspendLayout();
            this.epSamplingPeriod.SuspendLayout();
            this.epSmooth.SuspendLayout();
            this.epCommon.SuspendLayout();
            this.epConditionA.SuspendLayout();
            this.epConditionB.SuspendLayout();
            this.epAlveolusCompensate.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.rbmcOperateWave.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartWave
            // 
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisX.ScrollBar.Enabled = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.ScrollBar.Enabled = false;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.SelectionColor = System.Drawing.Color.Gray;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.SelectionColor = System.Drawing.Color.Gray;
            chartArea1.Name = "ChartArea1";
            this.chartWave.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chartWave.Legends.Add(legend1);
            this.chartWave.Location = new System.Drawing.Point(36, 0);
            this.chartWave.MinimumSize = new System.Drawing.Size(10, 10);
            this.chartWave.Name = "chartWave";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Legend = "Legend1";
            series1.Name = "WaveSeries1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Legend = "Legend1";
            series2.Name = "WaveSeries2";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Legend = "Legend1";
            series3.Name = "WaveSeries3";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series4.Legend = "Legend1";
            series4.Name = "WaveSeries4";
            this.chartWave.Series.Add(series1);
            this.chartWave.Series.Add(series2);
            this.chartWave.Series.Add(series3);
            this.chartWave.Series.Add(series4);
            this.chartWave.Size = new System.Drawing.Size(526, 350);
            this.chartWave.TabIndex = 0;
            this.chartWave.GetToolTipText += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ToolTipEventArgs>(this.chartWave_GetToolTipText);
            this.chartWave.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_CursorPositionChanged);
            this.chartWave.SelectionRangeChanging += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chartWave_SelectionRangeChanging);
            this.chartWave.SelectionRangeChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chartWave_SelectionRangeChanged);
            this.chartWave.DoubleClick += new System.EventHandler(this.chartWave_DoubleClick);
            // 
            // trackBarRatioX
            // 
            this.trackBarRatioX.AutoSize = false;
            this.trackBarRatioX.Location = new System.Drawing.Point(76, 345);
            this.trackBarRatioX.Maximum = 20;
            this.trackBarRatioX.Minimum = 1;
            this.trackBarRatioX.Name = "trackBarRatioX";
            this.trackBarRatioX.Size = new System.Drawing.Size(228, 22);
            this.trackBarRatioX.TabIndex = 1;
            this.trackBarRatioX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRatioX.Value = 1;
            this.trackBarRatioX.Scroll += new System.EventHandler(this.trackBarRatioX_Scroll);
            this.trackBarRatioX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarRatioX_MouseUp);
            // 
            // trackBarPosX
            // 
            this.trackBarPosX.AutoSize = false;
            this.trackBarPosX.Location = new System.Drawing.Point(324, 345);
            this.trackBarPosX.Maximum = 100;
            this.trackBarPosX.Name = "trackBarPosX";
            this.trackBarPosX.Size = new System.Drawing.Size(228, 22);
            this.trackBarPosX.TabIndex = 2;
            this.trackBarPosX.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarPosX.Value = 50;
            this.trackBarPosX.Scroll += new System.EventHandler(this.trackBarPosX_Scroll);
            // 
            // trackBarRatioY
            // 
            this.trackBarRatioY.AutoSize = false;
            this.trackBarRatioY.Location = new System.Drawing.Point(10, 210);
            this.trackBarRatioY.Maximum = 20;
            this.trackBarRatioY.Minimum = 1;
            this.trackBarRatioY.Name = "trackBarRatioY";
            this.trackBarRatioY.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarRatioY.Size = new System.Drawing.Size(22, 110);
            this.trackBarRatioY.TabIndex = 4;
            this.trackBarRatioY.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarRatioY.Value = 1;
            this.trackBarRatioY.Scroll += new System.EventHandler(this.trackBarRatioY_Scroll);
            this.trackBarRatioY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarRatioY_MouseUp);
            // 
            // trackBarPosY
            // 
            this.trackBarPosY.AutoSize = false;
            this.trackBarPosY.Location = new System.Drawing.Point(10, 70);
            this.trackBarPosY.Maximum = 100;
            this.trackBarPosY.Name = "trackBarPosY";
            this.trackBarPosY.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarPosY.Size = new System.Drawing.Size(22, 110);
            this.trackBarPosY.TabIndex = 3;
            this.trackBarPosY.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarPosY.Value = 50;
            this.trackBarPosY.Scroll += new System.EventHandler(this.trackBarPosY_Scroll);
            // 
            // labelPosY
            // 
            this.labelPosY.Location = new System.Drawing.Point(0, 190);
            this.labelPosY.Name = "labelPosY";
            this.labelPosY.Size = new System.Drawing.Size(36, 16);
            this.labelPosY.TabIndex = 5;
            this.labelPosY.Text = "位置";
            this.labelPosY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRatioY
            // 
            this.labelRatioY.Location = new System.Drawing.Point(0, 330);
            this.labelRatioY.Name = "labelRatioY";
            this.labelRatioY.Size = new System.Drawing.Size(36, 16);
            this.labelRatioY.TabIndex = 6;
            this.labelRatioY.Text = "倍率";
            this.labelRatioY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRatioX
            // 
            this.labelRatioX.Location = new System.Drawing.Point(168, 337);
            this.labelRatioX.Name = "labelRatioX";
            this.labelRatioX.Size = new System.Drawing.Size(44, 14);
            this.labelRatioX.TabIndex = 7;
            this.labelRatioX.Text = "倍率";
            this.labelRatioX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPosX
            // 
            this.labelPosX.Location = new System.Drawing.Point(416, 337);
            this.labelPosX.Name = "labelPosX";
            this.labelPosX.Size = new System.Drawing.Size(44, 14);
            this.labelPosX.TabIndex = 8;
            this.labelPosX.Text = "位置";
            this.labelPosX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslPos});
            this.statusStrip1.Location = new System.Drawing.Point(0, 378);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(890, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslPos
            // 
            this.tsslPos.Name = "tsslPos";
            this.tsslPos.Size = new System.Drawing.Size(32, 17);
            this.tsslPos.Text = "就绪";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter1.Location = new System.Drawing.Point(562, 0);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(4, 378);
            this.expandableSplitter1.TabIndex = 9;
            this.expandableSplitter1.TabStop = false;
            this.expandableSplitter1.LocationChanged += new System.EventHandler(this.expandableSplitter1_LocationChanged);
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.AutoScroll = true;
            this.expandablePanel1.Controls.Add(this.epAlveolusCompensate);
            this.expandablePanel1.Controls.Add(this.epConditionB);
            this.expandablePanel1.Controls.Add(this.epConditionA);
            this.expandablePanel1.Controls.Add(this.epCommon);
            this.expandablePanel1.Controls.Add(this.epSmooth);
            this.expandablePanel1.Controls.Add(this.epSamplingPeriod);
            this.expandablePanel1.Controls.Add(this.epAddress);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandablePanel1.Location = new System.Drawing.Point(566, 0);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(324, 378);
            this.expandablePanel1.TabIndex = 10;
            this.expandablePanel1.TitleText = "波形属性";
            // 
            // epAddress
            // 
            this.epAddress.Controls.Add(this.dataGridViewX1);
            this.epAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.epAddress.Name = "epAddress";
            this.epAddress.Size = new System.Drawing.Size(307, 176);
            this.epAddress.TabIndex = 0;
            this.epAddress.TitleText = "监视项目";
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.waveName,
            this.DataBits,
            this.UnitFactor,
            this.Monitor,
            this.Address,
            this.CustomerSetting});
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.TabIndex = 0;
            this.dataGridViewX1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewX1_CellBeginEdit);
            this.dataGridViewX1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellEndEdit);
            this.dataGridViewX1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewX1_CellMouseUp);
            this.dataGridViewX1.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dataGridViewX1_CellParsing);
            this.dataGridViewX1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewX1_DataError);
            // 
            // waveName
            // 
            this.waveName.DataPropertyName = "Name";
            this.waveName.HeaderText = "名称";
            this.waveName.Name = "waveName";
            this.waveName.ReadOnly = true;
            this.waveName.Width = 125;
            // 
            // DataBits
            // 
            this.DataBits.DataPropertyName = "DataBits";
            this.DataBits.HeaderText = "位数";
            this.DataBits.Name = "DataBits";
            this.DataBits.ReadOnly = true;
            this.DataBits.Width = 40;
            // 
            // UnitFactor
            // 
            this.UnitFactor.DataPropertyName = "UnitFactor";
            this.UnitFactor.HeaderText = "单位倍率";
            this.UnitFactor.Name = "UnitFactor";
            this.UnitFactor.Width = 50;
            // 
            // Monitor
            // 
            this.Monitor.DataPropertyName = "EnableCollect";
            this.Monitor.HeaderText = "监视";
            this.Monitor.Name = "Monitor";
            this.Monitor.Width = 40;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            this.Address.DefaultCellStyle.Format = "X";
            this.Address.HeaderText = "地址";
            this.Address.Name = "Address";
            this.Address.Width = 50;
            // 
            // CustomerSetting
            // 
            this.CustomerSetting.DataPropertyName = "IsCustomAddress";
            this.CustomerSetting.HeaderText = "自定义";
            this.CustomerSetting.Name = "CustomerSetting";
            this.CustomerSetting.ReadOnly = true;
            this.CustomerSetting.Width = 45;
            // 
            // epSamplingPeriod
            // 
            this.epSamplingPeriod.Controls.Add(this.sliderCycle);
            this.epSamplingPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.epSamplingPeriod.Name = "epSamplingPeriod";
            this.epSamplingPeriod.Size = new System.Drawing.Size(307, 72);
            this.epSamplingPeriod.TabIndex = 1;
            this.epSamplingPeriod.TitleText = "采样周期";
            // 
            // sliderCycle
            // 
            // Minimum 0 accepts the stored interval (0 before any is saved) when LoadProperty sets
            // it; ShowSampleInterval then narrows the range.
            this.sliderCycle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sliderCycle.Maximum = 240;
            this.sliderCycle.Minimum = 0;
            this.sliderCycle.Name = "sliderCycle";
            this.sliderCycle.TabIndex = 0;
            this.sliderCycle.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sliderCycle.ValueChanged += new System.EventHandler(this.sliderCycle_ValueChanged);
            // 
            // epSmooth
            // 
            this.epSmooth.Controls.Add(this.sliderSmooth);
            this.epSmooth.Dock = System.Windows.Forms.DockStyle.Top;
            this.epSmooth.Name = "epSmooth";
            this.epSmooth.Size = new System.Drawing.Size(307, 72);
            this.epSmooth.TabIndex = 2;
            this.epSmooth.TitleText = "平滑度";
            // 
            // sliderSmooth
            // 
            this.sliderSmooth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sliderSmooth.Maximum = 10;
            this.sliderSmooth.Name = "sliderSmooth";
            this.sliderSmooth.TabIndex = 0;
            this.sliderSmooth.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sliderSmooth.ValueChanged += new System.EventHandler(this.sliderSmooth_ValueChanged);
            this.sliderSmooth.DecreaseButtonClick += new System.EventHandler(this.sliderSmooth_DecreaseButtonClick);
            this.sliderSmooth.IncreaseButtonClick += new System.EventHandler(this.sliderSmooth_IncreaseButtonClick);
            this.sliderSmooth.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderSmooth_MouseUp);
            // 
            // epCommon
            // 
            this.epCommon.Controls.Add(this.labelX1);
            this.epCommon.Controls.Add(this.cmbTriggerPosition);
            this.epCommon.Controls.Add(this.labelX2);
            this.epCommon.Controls.Add(this.cmbSingleTrigger);
            this.epCommon.Controls.Add(this.labelX3);
            this.epCommon.Controls.Add(this.cmbTriggerConditions);
            this.epCommon.Dock = System.Windows.Forms.DockStyle.Top;
            this.epCommon.Name = "epCommon";
            this.epCommon.Size = new System.Drawing.Size(307, 112);
            this.epCommon.TabIndex = 3;
            this.epCommon.TitleText = "触发定义";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(6, 32);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(110, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "触发位置:";
            // 
            // cmbTriggerPosition
            // 
            this.cmbTriggerPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerPosition.Location = new System.Drawing.Point(120, 32);
            this.cmbTriggerPosition.Name = "cmbTriggerPosition";
            this.cmbTriggerPosition.Size = new System.Drawing.Size(170, 21);
            this.cmbTriggerPosition.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(6, 58);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(110, 21);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "单次动作:";
            // 
            // cmbSingleTrigger
            // 
            this.cmbSingleTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSingleTrigger.Location = new System.Drawing.Point(120, 58);
            this.cmbSingleTrigger.Name = "cmbSingleTrigger";
            this.cmbSingleTrigger.Size = new System.Drawing.Size(170, 21);
            this.cmbSingleTrigger.TabIndex = 3;
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(6, 84);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(110, 21);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "触发条件:";
            // 
            // cmbTriggerConditions
            // 
            this.cmbTriggerConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTriggerConditions.Location = new System.Drawing.Point(120, 84);
            this.cmbTriggerConditions.Name = "cmbTriggerConditions";
            this.cmbTriggerConditions.Size = new System.Drawing.Size(170, 21);
            this.cmbTriggerConditions.TabIndex = 5;
            // 
            // epConditionA
            // 
            this.epConditionA.Controls.Add(this.labelX6);
            this.epConditionA.Controls.Add(this.cmbContidionObjA);
            this.epConditionA.Controls.Add(this.labelX5);
            this.epConditionA.Controls.Add(this.cmbConditionFilterA);
            this.epConditionA.Controls.Add(this.labelX4);
            this.epConditionA.Controls.Add(this.txtTriggerLevelA);
            this.epConditionA.Controls.Add(this.labelX7);
            this.epConditionA.Controls.Add(this.cmbConditionSlopeA);
            this.epConditionA.Dock = System.Windows.Forms.DockStyle.Top;
            this.epConditionA.Name = "epConditionA";
            this.epConditionA.Size = new System.Drawing.Size(307, 138);
            this.epConditionA.TabIndex = 4;
            this.epConditionA.TitleText = "触发条件A";
            // 
            // labelX6
            // 
            this.labelX6.Location = new System.Drawing.Point(6, 32);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(110, 21);
            this.labelX6.TabIndex = 0;
            this.labelX6.Text = "触发监视:";
            // 
            // cmbContidionObjA
            // 
            this.cmbContidionObjA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContidionObjA.Location = new System.Drawing.Point(120, 32);
            this.cmbContidionObjA.Name = "cmbContidionObjA";
            this.cmbContidionObjA.Size = new System.Drawing.Size(170, 21);
            this.cmbContidionObjA.TabIndex = 1;
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(6, 58);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(110, 21);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "触发抑制:";
            // 
            // cmbConditionFilterA
            // 
            this.cmbConditionFilterA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConditionFilterA.Location = new System.Drawing.Point(120, 58);
            this.cmbConditionFilterA.Name = "cmbConditionFilterA";
            this.cmbConditionFilterA.Size = new System.Drawing.Size(170, 21);
            this.cmbConditionFilterA.TabIndex = 3;
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(6, 84);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(110, 21);
            this.labelX4.TabIndex = 4;
            this.labelX4.Text = "触发电平:";
            // 
            // txtTriggerLevelA
            // 
            this.txtTriggerLevelA.Location = new System.Drawing.Point(120, 84);
            this.txtTriggerLevelA.Name = "txtTriggerLevelA";
            this.txtTriggerLevelA.Size = new System.Drawing.Size(170, 21);
            this.txtTriggerLevelA.TabIndex = 5;
            this.txtTriggerLevelA.TextChanged += new System.EventHandler(this.txtTriggerLevelA_TextChanged);
            // 
            // labelX7
            // 
            this.labelX7.Location = new System.Drawing.Point(6, 110);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(110, 21);
            this.labelX7.TabIndex = 6;
            this.labelX7.Text = "触发斜率:";
            // 
            // cmbConditionSlopeA
            // 
            this.cmbConditionSlopeA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConditionSlopeA.Location = new System.Drawing.Point(120, 110);
            this.cmbConditionSlopeA.Name = "cmbConditionSlopeA";
            this.cmbConditionSlopeA.Size = new System.Drawing.Size(170, 21);
            this.cmbConditionSlopeA.TabIndex = 7;
            // 
            // epConditionB
            // 
            this.epConditionB.Controls.Add(this.labelX11);
            this.epConditionB.Controls.Add(this.cmbContidionObjB);
            this.epConditionB.Controls.Add(this.labelX10);
            this.epConditionB.Controls.Add(this.cmbConditionFilterB);
            this.epConditionB.Controls.Add(this.labelX9);
            this.epConditionB.Controls.Add(this.txtTriggerLevelB);
            this.epConditionB.Controls.Add(this.labelX8);
            this.epConditionB.Controls.Add(this.cmbConditionSlopeB);
            this.epConditionB.Dock = System.Windows.Forms.DockStyle.Top;
            this.epConditionB.Name = "epConditionB";
            this.epConditionB.Size = new System.Drawing.Size(307, 138);
            this.epConditionB.TabIndex = 5;
            this.epConditionB.TitleText = "触发条件B";
            // 
            // labelX11
            // 
            this.labelX11.Location = new System.Drawing.Point(6, 32);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(110, 21);
            this.labelX11.TabIndex = 0;
            this.labelX11.Text = "触发监视:";
            // 
            // cmbContidionObjB
            // 
            this.cmbContidionObjB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbContidionObjB.Location = new System.Drawing.Point(120, 32);
            this.cmbContidionObjB.Name = "cmbContidionObjB";
            this.cmbContidionObjB.Size = new System.Drawing.Size(170, 21);
            this.cmbContidionObjB.TabIndex = 1;
            // 
            // labelX10
            // 
            this.labelX10.Location = new System.Drawing.Point(6, 58);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(110, 21);
            this.labelX10.TabIndex = 2;
            this.labelX10.Text = "触发抑制:";
            // 
            // cmbConditionFilterB
            // 
            this.cmbConditionFilterB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConditionFilterB.Location = new System.Drawing.Point(120, 58);
            this.cmbConditionFilterB.Name = "cmbConditionFilterB";
            this.cmbConditionFilterB.Size = new System.Drawing.Size(170, 21);
            this.cmbConditionFilterB.TabIndex = 3;
            // 
            // labelX9
            // 
            this.labelX9.Location = new System.Drawing.Point(6, 84);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(110, 21);
            this.labelX9.TabIndex = 4;
            this.labelX9.Text = "触发电平:";
            // 
            // txtTriggerLevelB
            // 
            this.txtTriggerLevelB.Location = new System.Drawing.Point(120, 84);
            this.txtTriggerLevelB.Name = "txtTriggerLevelB";
            this.txtTriggerLevelB.Size = new System.Drawing.Size(170, 21);
            this.txtTriggerLevelB.TabIndex = 5;
            this.txtTriggerLevelB.TextChanged += new System.EventHandler(this.txtTriggerLevelB_TextChanged);
            // 
            // labelX8
            // 
            this.labelX8.Location = new System.Drawing.Point(6, 110);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(110, 21);
            this.labelX8.TabIndex = 6;
            this.labelX8.Text = "触发斜率:";
            // 
            // cmbConditionSlopeB
            // 
            this.cmbConditionSlopeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConditionSlopeB.Location = new System.Drawing.Point(120, 110);
            this.cmbConditionSlopeB.Name = "cmbConditionSlopeB";
            this.cmbConditionSlopeB.Size = new System.Drawing.Size(170, 21);
            this.cmbConditionSlopeB.TabIndex = 7;
            // 
            // epAlveolusCompensate
            // 
            this.epAlveolusCompensate.Controls.Add(this.groupBox2);
            this.epAlveolusCompensate.Controls.Add(this.groupBox1);
            this.epAlveolusCompensate.Dock = System.Windows.Forms.DockStyle.Top;
            this.epAlveolusCompensate.Name = "epAlveolusCompensate";
            this.epAlveolusCompensate.Size = new System.Drawing.Size(307, 196);
            this.epAlveolusCompensate.TabIndex = 6;
            this.epAlveolusCompensate.TitleText = "转速均匀度补偿";
            this.epAlveolusCompensate.ExpandedChanged += new System.EventHandler<DevComponents.DotNetBar.ExpandedChangeEventArgs>(this.epAlveolusCompensate_ExpandedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtPrSet);
            this.groupBox1.Controls.Add(this.btnSetting);
            this.groupBox1.Controls.Add(this.btnRefreshPrValue);
            this.groupBox1.Controls.Add(this.btnStartTest);
            this.groupBox1.Controls.Add(this.btnStopTest);
            this.groupBox1.Controls.Add(this.lblTestStatus);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(307, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设置转速均匀度补偿";
            // 
            // txtPrSet
            // 
            this.txtPrSet.Location = new System.Drawing.Point(8, 22);
            this.txtPrSet.Name = "txtPrSet";
            this.txtPrSet.Size = new System.Drawing.Size(80, 21);
            this.txtPrSet.TabIndex = 0;
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(96, 20);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(90, 25);
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "设置";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnRefreshPrValue
            // 
            this.btnRefreshPrValue.Location = new System.Drawing.Point(194, 20);
            this.btnRefreshPrValue.Name = "btnRefreshPrValue";
            this.btnRefreshPrValue.Size = new System.Drawing.Size(90, 25);
            this.btnRefreshPrValue.TabIndex = 2;
            this.btnRefreshPrValue.Text = "刷新";
            this.btnRefreshPrValue.Click += new System.EventHandler(this.btnRefreshPrValue_Click);
            // 
            // btnStartTest
            // 
            this.btnStartTest.Location = new System.Drawing.Point(8, 52);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(130, 25);
            this.btnStartTest.TabIndex = 3;
            this.btnStartTest.Text = "启动测试";
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // btnStopTest
            // 
            this.btnStopTest.Location = new System.Drawing.Point(154, 52);
            this.btnStopTest.Name = "btnStopTest";
            this.btnStopTest.Size = new System.Drawing.Size(130, 25);
            this.btnStopTest.TabIndex = 4;
            this.btnStopTest.Text = "停止测试";
            this.btnStopTest.Click += new System.EventHandler(this.btnStopTest_Click);
            // 
            // lblTestStatus
            // 
            this.lblTestStatus.Location = new System.Drawing.Point(8, 84);
            this.lblTestStatus.Name = "lblTestStatus";
            this.lblTestStatus.Size = new System.Drawing.Size(276, 18);
            this.lblTestStatus.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmbControlModel);
            this.groupBox2.Controls.Add(this.btnControlModel);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(307, 58);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "转为控制模式";
            // 
            // cmbControlModel
            // 
            this.cmbControlModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlModel.Location = new System.Drawing.Point(8, 23);
            this.cmbControlModel.Name = "cmbControlModel";
            this.cmbControlModel.Size = new System.Drawing.Size(178, 21);
            this.cmbControlModel.TabIndex = 0;
            // 
            // btnControlModel
            // 
            this.btnControlModel.Location = new System.Drawing.Point(194, 21);
            this.btnControlModel.Name = "btnControlModel";
            this.btnControlModel.Size = new System.Drawing.Size(90, 25);
            this.btnControlModel.TabIndex = 1;
            this.btnControlModel.Text = "设置";
            this.btnControlModel.Click += new System.EventHandler(this.btnControlModel_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // rbmcOperateWave
            // 
            this.rbmcOperateWave.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbmcOperateWave.Controls.Add(this.ribbonBar9);
            this.rbmcOperateWave.Location = new System.Drawing.Point(40, 40);
            this.rbmcOperateWave.Name = "rbmcOperateWave";
            this.rbmcOperateWave.RibbonTabText = "操作波形";
            this.rbmcOperateWave.Size = new System.Drawing.Size(800, 42);
            this.rbmcOperateWave.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.rbmcOperateWave.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.rbmcOperateWave.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.rbmcOperateWave.TabIndex = 12;
            this.rbmcOperateWave.Visible = false;
            // 
            // ribbonBar9
            // 
            this.ribbonBar9.AutoOverflowEnabled = true;
            this.ribbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.ribbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.ribbonBar9.ContainerControlProcessDialogKey = true;
            this.ribbonBar9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStartWave,
            this.btnStopWave,
            this.btnSaveWave,
            this.buttonLoadWave,
            this.btnMaxWave,
            this.btnZoomIn,
            this.btnZoomOut,
            this.btnEnableConditionWave,
            this.btnUnEnableConditionWave,
            this.btnSettingWave});
            this.ribbonBar9.Location = new System.Drawing.Point(0, 0);
            this.ribbonBar9.Name = "ribbonBar9";
            this.ribbonBar9.Size = new System.Drawing.Size(800, 42);
            this.ribbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar9.TabIndex = 0;
            this.ribbonBar9.Text = "操作波形";
            this.ribbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.ribbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.ribbonBar9.TitleVisible = false;
            // 
            // btnStartWave
            // 
            this.btnStartWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnStartWave.Name = "btnStartWave";
            this.btnStartWave.Text = "启动";
            this.btnStartWave.Click += new System.EventHandler(this.btnStartWave_Click);
            // 
            // btnStopWave
            // 
            this.btnStopWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnStopWave.Name = "btnStopWave";
            this.btnStopWave.Text = "停止";
            this.btnStopWave.Click += new System.EventHandler(this.btnStopWave_Click);
            // 
            // btnSaveWave
            // 
            this.btnSaveWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveWave.Image = global::ServoDriverRS232.Properties.Resources.disk;
            this.btnSaveWave.Name = "btnSaveWave";
            this.btnSaveWave.Text = "保存";
            this.btnSaveWave.Click += new System.EventHandler(this.btnSaveWave_Click);
            // 
            // buttonLoadWave
            // 
            this.buttonLoadWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonLoadWave.Name = "buttonLoadWave";
            this.buttonLoadWave.Text = "读取";
            this.buttonLoadWave.Click += new System.EventHandler(this.buttonLoadWave_Click);
            // 
            // btnMaxWave
            // 
            this.btnMaxWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMaxWave.Image = global::ServoDriverRS232.Properties.Resources.shape_handles;
            this.btnMaxWave.Name = "btnMaxWave";
            this.btnMaxWave.Text = "恢复";
            this.btnMaxWave.Click += new System.EventHandler(this.btnMaxWave_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnZoomIn.Image = global::ServoDriverRS232.Properties.Resources.zoom_in;
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Text = "放大";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnZoomOut.Image = global::ServoDriverRS232.Properties.Resources.zoom_out;
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Text = "缩小";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnEnableConditionWave
            // 
            this.btnEnableConditionWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEnableConditionWave.Name = "btnEnableConditionWave";
            this.btnEnableConditionWave.Text = "启用触发";
            this.btnEnableConditionWave.Click += new System.EventHandler(this.btnEnableConditionWave_Click);
            // 
            // btnUnEnableConditionWave
            // 
            this.btnUnEnableConditionWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUnEnableConditionWave.Name = "btnUnEnableConditionWave";
            this.btnUnEnableConditionWave.Text = "不启用触发";
            this.btnUnEnableConditionWave.Click += new System.EventHandler(this.btnUnEnableConditionWave_Click);
            // 
            // btnSettingWave
            // 
            this.btnSettingWave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSettingWave.Name = "btnSettingWave";
            this.btnSettingWave.Text = "显示设置";
            this.btnSettingWave.Click += new System.EventHandler(this.btnSettingWave_Click);
            // 
            // buttonItem1
            // 
            // buttonItem1, labelItem1 and comboBoxItem1 only get captions in the constructor; no
            // handler belongs to them, so they are not put on the bar.
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "原始视图";
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "触发位置:";
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.Name = "comboBoxItem1";
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tag = false;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // WaveForm
            // 
            this.ClientSize = new System.Drawing.Size(890, 400);
            this.Controls.Add(this.rbmcOperateWave);
            this.Controls.Add(this.labelPosX);
            this.Controls.Add(this.labelRatioX);
            this.Controls.Add(this.labelPosY);
            this.Controls.Add(this.labelRatioY);
            this.Controls.Add(this.trackBarRatioX);
            this.Controls.Add(this.trackBarPosX);
            this.Controls.Add(this.chartWave);
            this.Controls.Add(this.trackBarPosY);
            this.Controls.Add(this.trackBarRatioY);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.expandablePanel1);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.Name = "WaveForm";
            this.Text = "波   形";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaveForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WaveForm_FormClosed);
            this.Load += new System.EventHandler(this.WaveForm_Load);
            this.Shown += new System.EventHandler(this.WaveForm_Shown);
            this.Resize += new System.EventHandler(this.WaveForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.chartWave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatioX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRatioY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPosY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sliderSmooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.expandablePanel1.ResumeLayout(false);
            this.epAddress.ResumeLayout(false);
            this.epSamplingPeriod.ResumeLayout(false);
            this.epSmooth.ResumeLayout(false);
            this.epCommon.ResumeLayout(false);
            this.epConditionA.ResumeLayout(false);
            this.epConditionA.PerformLayout();
            this.epConditionB.ResumeLayout(false);
            this.epConditionB.PerformLayout();
            this.epAlveolusCompensate.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.rbmcOperateWave.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
