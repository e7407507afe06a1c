namespace ServoDriverRS232
{
    partial class TestRunStepForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle prjHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle prjCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle prjRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle funcHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle funcCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle funcRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestRunStepForm));
            this.dgvPrjData = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.PrjName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Jog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Step = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zero = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Units = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvFunction = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ProtectFunction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSeroOpen = new DevComponents.DotNetBar.ButtonX();
            this.btnSeroClose = new DevComponents.DotNetBar.ButtonX();
            this.chkStep = new System.Windows.Forms.CheckBox();
            this.chkJog = new System.Windows.Forms.CheckBox();
            this.tbPosition = new System.Windows.Forms.TrackBar();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnBack = new DevComponents.DotNetBar.ButtonX();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.timerTrialRun = new System.Windows.Forms.Timer(this.components);
            this.txtMax = new DevComponents.DotNetBar.LabelX();
            this.btnZero = new DevComponents.DotNetBar.ButtonX();
            this.btnPositive = new DevComponents.DotNetBar.ButtonX();
            this.btnPause = new DevComponents.DotNetBar.ButtonX();
            this.btnStepNegative = new DevComponents.DotNetBar.ButtonX();
            this.btnStepPositive = new DevComponents.DotNetBar.ButtonX();
            this.btnNegative = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtCurrent = new DevComponents.DotNetBar.LabelX();
            this.txtMin = new DevComponents.DotNetBar.LabelX();
            this.timerServoEnable = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrjData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPrjData
            // 
            this.dgvPrjData.AllowUserToAddRows = false;
            this.dgvPrjData.AllowUserToDeleteRows = false;
            this.dgvPrjData.AllowUserToResizeColumns = false;
            this.dgvPrjData.AllowUserToResizeRows = false;
            prjHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            prjHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            prjHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            prjHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            prjHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            prjHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            prjHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPrjData.ColumnHeadersDefaultCellStyle = prjHeaderStyle;
            this.dgvPrjData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrjData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PrjName,
            this.Jog,
            this.Step,
            this.Zero,
            this.Units,
            this.Range});
            prjCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            prjCellStyle.BackColor = System.Drawing.SystemColors.Window;
            prjCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            prjCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            prjCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            prjCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            prjCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPrjData.DefaultCellStyle = prjCellStyle;
            this.dgvPrjData.EnableHeadersVisualStyles = false;
            this.dgvPrjData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvPrjData.Location = new System.Drawing.Point(4, 8);
            this.dgvPrjData.Name = "dgvPrjData";
            prjRowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            prjRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            prjRowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            prjRowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            prjRowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            prjRowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            prjRowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPrjData.RowHeadersDefaultCellStyle = prjRowHeaderStyle;
            this.dgvPrjData.RowHeadersVisible = false;
            this.dgvPrjData.RowTemplate.Height = 23;
            this.dgvPrjData.Size = new System.Drawing.Size(353, 111);
            this.dgvPrjData.TabIndex = 6;
            this.dgvPrjData.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvPrjData_CellBeginEdit);
            this.dgvPrjData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrjData_CellEndEdit);
            this.dgvPrjData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPrjData_CellValidating);
            // 
            // PrjName
            // 
            this.PrjName.DataPropertyName = "ProjectName";
            this.PrjName.HeaderText = "项目名称";
            this.PrjName.Name = "PrjName";
            this.PrjName.ReadOnly = true;
            this.PrjName.Width = 90;
            // 
            // Jog
            // 
            this.Jog.DataPropertyName = "Jog";
            this.Jog.HeaderText = "JOG";
            this.Jog.Name = "Jog";
            this.Jog.Width = 65;
            // 
            // Step
            // 
            this.Step.DataPropertyName = "Step";
            this.Step.HeaderText = "STEP";
            this.Step.Name = "Step";
            this.Step.Width = 65;
            // 
            // Zero
            // 
            this.Zero.DataPropertyName = "Zero";
            this.Zero.HeaderText = "ZERO";
            this.Zero.Name = "Zero";
            this.Zero.Width = 65;
            // 
            // Units
            // 
            this.Units.DataPropertyName = "Unit";
            this.Units.HeaderText = "单位";
            this.Units.Name = "Units";
            this.Units.ReadOnly = true;
            this.Units.Width = 65;
            // 
            // Range
            // 
            this.Range.DataPropertyName = "Range";
            this.Range.HeaderText = "范围";
            this.Range.Name = "Range";
            this.Range.ReadOnly = true;
            this.Range.Visible = false;
            // 
            // dgvFunction
            // 
            this.dgvFunction.AllowUserToAddRows = false;
            this.dgvFunction.AllowUserToDeleteRows = false;
            this.dgvFunction.AllowUserToResizeColumns = false;
            this.dgvFunction.AllowUserToResizeRows = false;
            funcHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            funcHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            funcHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            funcHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            funcHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            funcHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            funcHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFunction.ColumnHeadersDefaultCellStyle = funcHeaderStyle;
            this.dgvFunction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFunction.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProtectFunction,
            this.FunctionRange,
            this.FunctionValue,
            this.FunctionUnit});
            funcCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            funcCellStyle.BackColor = System.Drawing.SystemColors.Window;
            funcCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            funcCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            funcCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            funcCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            funcCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFunction.DefaultCellStyle = funcCellStyle;
            this.dgvFunction.EnableHeadersVisualStyles = false;
            this.dgvFunction.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvFunction.Location = new System.Drawing.Point(4, 125);
            this.dgvFunction.Name = "dgvFunction";
            funcRowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            funcRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            funcRowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            funcRowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            funcRowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            funcRowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            funcRowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFunction.RowHeadersDefaultCellStyle = funcRowHeaderStyle;
            this.dgvFunction.RowHeadersVisible = false;
            this.dgvFunction.RowTemplate.Height = 23;
            this.dgvFunction.Size = new System.Drawing.Size(353, 111);
            this.dgvFunction.TabIndex = 7;
            this.dgvFunction.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFunction_CellEndEdit);
            this.dgvFunction.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvFunction_CellValidating);
            // 
            // ProtectFunction
            // 
            this.ProtectFunction.DataPropertyName = "ProtectFunction";
            this.ProtectFunction.HeaderText = "保护功能设定";
            this.ProtectFunction.Name = "ProtectFunction";
            this.ProtectFunction.ReadOnly = true;
            this.ProtectFunction.Width = 110;
            // 
            // FunctionRange
            // 
            this.FunctionRange.DataPropertyName = "Range";
            this.FunctionRange.HeaderText = "范围";
            this.FunctionRange.Name = "FunctionRange";
            this.FunctionRange.ReadOnly = true;
            this.FunctionRange.Width = 80;
            // 
            // FunctionValue
            // 
            this.FunctionValue.DataPropertyName = "Value";
            this.FunctionValue.HeaderText = "值";
            this.FunctionValue.Name = "FunctionValue";
            this.FunctionValue.Width = 80;
            // 
            // FunctionUnit
            // 
            this.FunctionUnit.DataPropertyName = "Unit";
            this.FunctionUnit.HeaderText = "单位";
            this.FunctionUnit.Name = "FunctionUnit";
            this.FunctionUnit.ReadOnly = true;
            this.FunctionUnit.Width = 80;
            // 
            // btnSeroOpen
            // 
            this.btnSeroOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSeroOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSeroOpen.Location = new System.Drawing.Point(370, 12);
            this.btnSeroOpen.Name = "btnSeroOpen";
            this.btnSeroOpen.Size = new System.Drawing.Size(95, 42);
            this.btnSeroOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSeroOpen.TabIndex = 10;
            this.btnSeroOpen.Text = "伺服开启/停止";
            this.btnSeroOpen.Click += new System.EventHandler(this.btnSeroOpen_Click);
            // 
            // btnSeroClose
            // 
            this.btnSeroClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSeroClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSeroClose.Location = new System.Drawing.Point(485, 12);
            this.btnSeroClose.Name = "btnSeroClose";
            this.btnSeroClose.Size = new System.Drawing.Size(95, 42);
            this.btnSeroClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSeroClose.TabIndex = 9;
            this.btnSeroClose.Text = "伺服关闭";
            this.btnSeroClose.Click += new System.EventHandler(this.btnSeroClose_Click);
            // 
            // chkStep
            // 
            this.chkStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkStep.AutoSize = true;
            this.chkStep.Location = new System.Drawing.Point(469, 218);
            this.chkStep.Name = "chkStep";
            this.chkStep.Size = new System.Drawing.Size(15, 14);
            this.chkStep.TabIndex = 18;
            this.chkStep.UseVisualStyleBackColor = true;
            this.chkStep.CheckedChanged += new System.EventHandler(this.chkStep_CheckedChanged);
            // 
            // chkJog
            // 
            this.chkJog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkJog.AutoSize = true;
            this.chkJog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkJog.Location = new System.Drawing.Point(469, 156);
            this.chkJog.Name = "chkJog";
            this.chkJog.Size = new System.Drawing.Size(15, 14);
            this.chkJog.TabIndex = 14;
            this.chkJog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkJog.UseVisualStyleBackColor = true;
            this.chkJog.CheckedChanged += new System.EventHandler(this.chkJog_CheckedChanged);
            // 
            // tbPosition
            // 
            this.tbPosition.Enabled = false;
            this.tbPosition.Location = new System.Drawing.Point(68, 322);
            this.tbPosition.Name = "tbPosition";
            this.tbPosition.Size = new System.Drawing.Size(445, 45);
            this.tbPosition.TabIndex = 32;
            this.tbPosition.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.Location = new System.Drawing.Point(467, 279);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 30;
            this.label10.Text = "MIN(pulse)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F);
            this.label8.Location = new System.Drawing.Point(66, 279);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 26;
            this.label8.Text = "MAX(pulse)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.Location = new System.Drawing.Point(261, 279);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 28;
            this.label9.Text = "MOTOR(pulse)";
            // 
            // btnBack
            // 
            this.btnBack.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBack.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnBack.Location = new System.Drawing.Point(39, 351);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(80, 30);
            this.btnBack.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBack.TabIndex = 33;
            this.btnBack.Text = "后退";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.Location = new System.Drawing.Point(472, 351);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 30);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.TabIndex = 34;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // timerTrialRun
            // 
            this.timerTrialRun.Interval = 200;
            this.timerTrialRun.Tick += new System.EventHandler(this.timerTrialRun_Tick);
            // 
            // txtMax
            // 
            this.txtMax.BackColor = System.Drawing.Color.White;
            this.txtMax.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtMax.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtMax.BackgroundStyle.BorderBottomWidth = 1;
            this.txtMax.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarFloatingBorder;
            this.txtMax.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtMax.BackgroundStyle.BorderLeftWidth = 1;
            this.txtMax.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtMax.BackgroundStyle.BorderRightWidth = 1;
            this.txtMax.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtMax.BackgroundStyle.BorderTopWidth = 1;
            this.txtMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMax.Font = new System.Drawing.Font("宋体", 9F);
            this.txtMax.ForeColor = System.Drawing.Color.Black;
            this.txtMax.Location = new System.Drawing.Point(39, 294);
            this.txtMax.Name = "txtMax";
            this.txtMax.SingleLineColor = System.Drawing.Color.Empty;
            this.txtMax.Size = new System.Drawing.Size(102, 22);
            this.txtMax.TabIndex = 38;
            this.txtMax.Text = "0";
            this.txtMax.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btnZero
            // 
            this.btnZero.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnZero.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnZero.Image = global::ServoDriverRS232.Properties.Resources.BackZero;
            this.btnZero.Location = new System.Drawing.Point(497, 71);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(76, 38);
            this.btnZero.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnZero.TabIndex = 50;
            this.btnZero.Text = "ZERO";
            this.btnZero.Click += new System.EventHandler(this.btnZero_Click);
            // 
            // btnPositive
            // 
            this.btnPositive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPositive.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPositive.Image = global::ServoDriverRS232.Properties.Resources.JogPositive;
            this.btnPositive.Location = new System.Drawing.Point(378, 135);
            this.btnPositive.Name = "btnPositive";
            this.btnPositive.Size = new System.Drawing.Size(76, 38);
            this.btnPositive.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPositive.TabIndex = 45;
            this.btnPositive.Text = "JOG(+)";
            this.btnPositive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPositive_MouseDown);
            this.btnPositive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPositive_MouseUp);
            // 
            // btnPause
            // 
            this.btnPause.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPause.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPause.Image = global::ServoDriverRS232.Properties.Resources.Pause;
            this.btnPause.Location = new System.Drawing.Point(378, 73);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(76, 38);
            this.btnPause.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPause.TabIndex = 51;
            this.btnPause.Text = "PAUSE";
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStepNegative
            // 
            this.btnStepNegative.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepNegative.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStepNegative.Image = global::ServoDriverRS232.Properties.Resources.StepNagetive;
            this.btnStepNegative.Location = new System.Drawing.Point(497, 198);
            this.btnStepNegative.Name = "btnStepNegative";
            this.btnStepNegative.Size = new System.Drawing.Size(76, 38);
            this.btnStepNegative.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStepNegative.TabIndex = 48;
            this.btnStepNegative.Text = "STEP(-)";
            this.btnStepNegative.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnStepNegative_MouseDown);
            this.btnStepNegative.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnStepNegative_MouseUp);
            // 
            // btnStepPositive
            // 
            this.btnStepPositive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepPositive.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnStepPositive.Image = global::ServoDriverRS232.Properties.Resources.StepPositive;
            this.btnStepPositive.Location = new System.Drawing.Point(378, 198);
            this.btnStepPositive.Name = "btnStepPositive";
            this.btnStepPositive.Size = new System.Drawing.Size(76, 38);
            this.btnStepPositive.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnStepPositive.TabIndex = 47;
            this.btnStepPositive.Text = "STEP(+)";
            this.btnStepPositive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnStepPositive_MouseDown);
            this.btnStepPositive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnStepPositive_MouseUp);
            // 
            // btnNegative
            // 
            this.btnNegative.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnNegative.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNegative.Image = global::ServoDriverRS232.Properties.Resources.JogNative;
            this.btnNegative.Location = new System.Drawing.Point(497, 135);
            this.btnNegative.Name = "btnNegative";
            this.btnNegative.Size = new System.Drawing.Size(76, 38);
            this.btnNegative.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNegative.TabIndex = 46;
            this.btnNegative.Text = "JOG(-)";
            this.btnNegative.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNegative_MouseDown);
            this.btnNegative.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNegative_MouseUp);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(461, 138);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(30, 20);
            this.labelX1.TabIndex = 52;
            this.labelX1.Text = "连续";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(460, 200);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(30, 20);
            this.labelX2.TabIndex = 53;
            this.labelX2.Text = "连续";
            // 
            // txtCurrent
            // 
            this.txtCurrent.BackColor = System.Drawing.Color.White;
            this.txtCurrent.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtCurrent.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtCurrent.BackgroundStyle.BorderBottomWidth = 1;
            this.txtCurrent.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarFloatingBorder;
            this.txtCurrent.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtCurrent.BackgroundStyle.BorderLeftWidth = 1;
            this.txtCurrent.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtCurrent.BackgroundStyle.BorderRightWidth = 1;
            this.txtCurrent.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtCurrent.BackgroundStyle.BorderTopWidth = 1;
            this.txtCurrent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCurrent.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCurrent.ForeColor = System.Drawing.Color.Black;
            this.txtCurrent.Location = new System.Drawing.Point(245, 294);
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.SingleLineColor = System.Drawing.Color.Empty;
            this.txtCurrent.Size = new System.Drawing.Size(102, 22);
            this.txtCurrent.TabIndex = 54;
            this.txtCurrent.Text = "0";
            this.txtCurrent.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // txtMin
            // 
            this.txtMin.BackColor = System.Drawing.Color.White;
            this.txtMin.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtMin.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtMin.BackgroundStyle.BorderBottomWidth = 1;
            this.txtMin.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarFloatingBorder;
            this.txtMin.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtMin.BackgroundStyle.BorderLeftWidth = 1;
            this.txtMin.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtMin.BackgroundStyle.BorderRightWidth = 1;
            this.txtMin.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtMin.BackgroundStyle.BorderTopWidth = 1;
            this.txtMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtMin.Font = new System.Drawing.Font("宋体", 9F);
            this.txtMin.ForeColor = System.Drawing.Color.Black;
            this.txtMin.Location = new System.Drawing.Point(450, 294);
            this.txtMin.Name = "txtMin";
            this.txtMin.SingleLineColor = System.Drawing.Color.Empty;
            this.txtMin.Size = new System.Drawing.Size(102, 22);
            this.txtMin.TabIndex = 55;
            this.txtMin.Text = "0";
            this.txtMin.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // timerServoEnable
            // 
            this.timerServoEnable.Enabled = true;
            this.timerServoEnable.Interval = 500;
            this.timerServoEnable.Tick += new System.EventHandler(this.timerServoEnable_Tick);
            // 
            // TestRunStepForm
            // 
            this.ClientSize = new System.Drawing.Size(591, 388);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.txtCurrent);
            this.Controls.Add(this.chkStep);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.chkJog);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.btnZero);
            this.Controls.Add(this.btnStepNegative);
            this.Controls.Add(this.btnStepPositive);
            this.Controls.Add(this.btnNegative);
            this.Controls.Add(this.btnPositive);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.tbPosition);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnSeroOpen);
            this.Controls.Add(this.btnSeroClose);
            this.Controls.Add(this.dgvFunction);
            this.Controls.Add(this.dgvPrjData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestRunStepForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "试运行";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestRunStepForm_FormClosing);
            this.Load += new System.EventHandler(this.TestRunStepForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrjData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.DataGridViewX dgvPrjData;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvFunction;
        private DevComponents.DotNetBar.ButtonX btnSeroOpen;
        private DevComponents.DotNetBar.ButtonX btnSeroClose;
        private System.Windows.Forms.CheckBox chkStep;
        private System.Windows.Forms.CheckBox chkJog;
        private System.Windows.Forms.TrackBar tbPosition;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private DevComponents.DotNetBar.ButtonX btnBack;
        private DevComponents.DotNetBar.ButtonX btnClose;
        private System.Windows.Forms.Timer timerTrialRun;
        private DevComponents.DotNetBar.LabelX txtMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProtectFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionUnit;
        private DevComponents.DotNetBar.ButtonX btnPositive;
        private DevComponents.DotNetBar.ButtonX btnNegative;
        private DevComponents.DotNetBar.ButtonX btnStepPositive;
        private DevComponents.DotNetBar.ButtonX btnStepNegative;
        private DevComponents.DotNetBar.ButtonX btnZero;
        private DevComponents.DotNetBar.ButtonX btnPause;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX txtCurrent;
        private DevComponents.DotNetBar.LabelX txtMin;
        private System.Windows.Forms.Timer timerServoEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrjName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Jog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Step;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zero;
        private System.Windows.Forms.DataGridViewTextBoxColumn Units;
        private System.Windows.Forms.DataGridViewTextBoxColumn Range;
    }
}
