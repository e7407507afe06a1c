namespace ServoDriverRS232
{
    partial class TestRunForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.Windows.Forms.DataGridViewCellStyle functionHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle functionCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle functionRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestRunForm));
            this.dgvPrjData = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ProjectName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvFunction = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ProtectFunction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FunctionUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSeroClose = new DevComponents.DotNetBar.ButtonX();
            this.btnSeroOpen = new DevComponents.DotNetBar.ButtonX();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.txtMin = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbPosition = new System.Windows.Forms.TrackBar();
            this.btnSkip = new DevComponents.DotNetBar.ButtonX();
            this.btnGoTo = new DevComponents.DotNetBar.ButtonX();
            this.timerPositive = new System.Windows.Forms.Timer(this.components);
            this.timerNegative = new System.Windows.Forms.Timer(this.components);
            this.txtCurrent = new DevComponents.DotNetBar.LabelX();
            this.btnPositive = new DevComponents.DotNetBar.ButtonX();
            this.btnNegative = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.timerServoEnable = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrjData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFunction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosition)).BeginInit();
            this.groupPanel1.SuspendLayout();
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
            this.ProjectName,
            this.Range,
            this.Value,
            this.Unit});
            prjCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            prjCellStyle.BackColor = System.Drawing.SystemColors.Window;
            prjCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            prjCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            prjCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            prjCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            prjCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPrjData.DefaultCellStyle = prjCellStyle;
            this.dgvPrjData.EnableHeadersVisualStyles = false;
            this.dgvPrjData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dgvPrjData.Location = new System.Drawing.Point(6, 8);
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
            this.dgvPrjData.Size = new System.Drawing.Size(353, 65);
            this.dgvPrjData.TabIndex = 3;
            this.dgvPrjData.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrjData_CellEndEdit);
            this.dgvPrjData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvPrjData_CellValidating);
            // 
            // ProjectName
            // 
            this.ProjectName.DataPropertyName = "ProjectName";
            this.ProjectName.HeaderText = "项目名称";
            this.ProjectName.Name = "ProjectName";
            this.ProjectName.ReadOnly = true;
            this.ProjectName.Width = 110;
            // 
            // Range
            // 
            this.Range.DataPropertyName = "Range";
            this.Range.HeaderText = "范围";
            this.Range.Name = "Range";
            this.Range.ReadOnly = true;
            this.Range.Width = 80;
            // 
            // Value
            // 
            this.Value.DataPropertyName = "Value";
            this.Value.HeaderText = "值";
            this.Value.Name = "Value";
            this.Value.Width = 80;
            // 
            // Unit
            // 
            this.Unit.DataPropertyName = "Unit";
            this.Unit.HeaderText = "单位";
            this.Unit.Name = "Unit";
            this.Unit.ReadOnly = true;
            this.Unit.Width = 80;
            // 
            // dgvFunction
            // 
            this.dgvFunction.AllowUserToAddRows = false;
            this.dgvFunction.AllowUserToDeleteRows = false;
            this.dgvFunction.AllowUserToResizeColumns = false;
            this.dgvFunction.AllowUserToResizeRows = false;
            functionHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            functionHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            functionHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            functionHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            functionHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            functionHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            functionHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFunction.ColumnHeadersDefaultCellStyle = functionHeaderStyle;
            this.dgvFunction.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFunction.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ProtectFunction,
            this.FunctionRange,
            this.FunctionValue,
            this.FunctionUnit});
            functionCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            functionCellStyle.BackColor = System.Drawing.SystemColors.Window;
            functionCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            functionCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            functionCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            functionCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            functionCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFunction.DefaultCellStyle = functionCellStyle;
            this.dgvFunction.EnableHeadersVisualStyles = false;
            this.dgvFunction.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dgvFunction.Location = new System.Drawing.Point(6, 79);
            this.dgvFunction.Name = "dgvFunction";
            functionRowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            functionRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            functionRowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            functionRowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            functionRowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            functionRowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            functionRowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFunction.RowHeadersDefaultCellStyle = functionRowHeaderStyle;
            this.dgvFunction.RowHeadersVisible = false;
            this.dgvFunction.RowTemplate.Height = 23;
            this.dgvFunction.Size = new System.Drawing.Size(353, 111);
            this.dgvFunction.TabIndex = 4;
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
            // btnSeroClose
            // 
            this.btnSeroClose.AccessibleRole = System.Windows.Forms.AccessibleRole.CheckButton;
            this.btnSeroClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSeroClose.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.None;
            this.btnSeroClose.Location = new System.Drawing.Point(484, 23);
            this.btnSeroClose.Name = "btnSeroClose";
            this.btnSeroClose.Size = new System.Drawing.Size(95, 42);
            this.btnSeroClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSeroClose.TabIndex = 6;
            this.btnSeroClose.Text = "开始";
            this.btnSeroClose.Click += new System.EventHandler(this.btnSeroClose_Click);
            // 
            // btnSeroOpen
            // 
            this.btnSeroOpen.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSeroOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSeroOpen.Enabled = false;
            this.btnSeroOpen.Location = new System.Drawing.Point(371, 23);
            this.btnSeroOpen.Name = "btnSeroOpen";
            this.btnSeroOpen.Size = new System.Drawing.Size(95, 42);
            this.btnSeroOpen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSeroOpen.TabIndex = 7;
            this.btnSeroOpen.Text = "伺服开启";
            this.btnSeroOpen.Click += new System.EventHandler(this.btnSeroOpen_Click);
            // 
            // txtMax
            // 
            this.txtMax.Font = new System.Drawing.Font("宋体", 9F);
            this.txtMax.Location = new System.Drawing.Point(18, 244);
            this.txtMax.Name = "txtMax";
            this.txtMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMax.Size = new System.Drawing.Size(102, 21);
            this.txtMax.TabIndex = 20;
            this.txtMax.Text = "0";
            this.txtMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMax.Leave += new System.EventHandler(this.txtMax_Leave);
            // 
            // txtMin
            // 
            this.txtMin.Font = new System.Drawing.Font("宋体", 9F);
            this.txtMin.Location = new System.Drawing.Point(257, 244);
            this.txtMin.Name = "txtMin";
            this.txtMin.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtMin.Size = new System.Drawing.Size(102, 21);
            this.txtMin.TabIndex = 24;
            this.txtMin.Text = "0";
            this.txtMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMin.Leave += new System.EventHandler(this.txtMin_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.Location = new System.Drawing.Point(277, 229);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 23;
            this.label10.Text = "MIN(pulse)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F);
            this.label8.Location = new System.Drawing.Point(40, 229);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "MAX(pulse)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.Location = new System.Drawing.Point(150, 229);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 21;
            this.label9.Text = "MOTOR(pulse)";
            // 
            // tbPosition
            // 
            this.tbPosition.CausesValidation = false;
            this.tbPosition.Enabled = false;
            this.tbPosition.Location = new System.Drawing.Point(18, 271);
            this.tbPosition.Name = "tbPosition";
            this.tbPosition.Size = new System.Drawing.Size(324, 45);
            this.tbPosition.TabIndex = 25;
            this.tbPosition.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // btnSkip
            // 
            this.btnSkip.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSkip.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSkip.Location = new System.Drawing.Point(382, 235);
            this.btnSkip.Name = "btnSkip";
            this.btnSkip.Size = new System.Drawing.Size(76, 30);
            this.btnSkip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSkip.TabIndex = 27;
            this.btnSkip.Text = "跳过";
            this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
            // 
            // btnGoTo
            // 
            this.btnGoTo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnGoTo.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnGoTo.Location = new System.Drawing.Point(492, 235);
            this.btnGoTo.Name = "btnGoTo";
            this.btnGoTo.Size = new System.Drawing.Size(76, 30);
            this.btnGoTo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnGoTo.TabIndex = 28;
            this.btnGoTo.Text = "至试运转";
            this.btnGoTo.Click += new System.EventHandler(this.btnGoTo_Click);
            // 
            // timerPositive
            // 
            this.timerPositive.Interval = 200;
            this.timerPositive.Tick += new System.EventHandler(this.timerPosition_Tick);
            // 
            // timerNegative
            // 
            this.timerNegative.Interval = 200;
            this.timerNegative.Tick += new System.EventHandler(this.timerNegative_Tick);
            // 
            // txtCurrent
            // 
            this.txtCurrent.BackColor = System.Drawing.Color.White;
            this.txtCurrent.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtCurrent.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtCurrent.BackgroundStyle.BorderBottomWidth = 1;
            this.txtCurrent.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionInactiveText;
            this.txtCurrent.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtCurrent.BackgroundStyle.BorderLeftWidth = 1;
            this.txtCurrent.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtCurrent.BackgroundStyle.BorderRightWidth = 1;
            this.txtCurrent.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.txtCurrent.BackgroundStyle.BorderTopWidth = 1;
            this.txtCurrent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCurrent.Font = new System.Drawing.Font("宋体", 9F);
            this.txtCurrent.ForeColor = System.Drawing.Color.Black;
            this.txtCurrent.Location = new System.Drawing.Point(136, 244);
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.SingleLineColor = System.Drawing.Color.Empty;
            this.txtCurrent.Size = new System.Drawing.Size(102, 21);
            this.txtCurrent.TabIndex = 55;
            this.txtCurrent.Text = "0";
            this.txtCurrent.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btnPositive
            // 
            this.btnPositive.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPositive.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPositive.Enabled = false;
            this.btnPositive.Image = global::ServoDriverRS232.Properties.Resources.JogPositive;
            this.btnPositive.Location = new System.Drawing.Point(382, 118);
            this.btnPositive.Name = "btnPositive";
            this.btnPositive.Size = new System.Drawing.Size(76, 38);
            this.btnPositive.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPositive.TabIndex = 56;
            this.btnPositive.Text = "JOG(+)";
            this.btnPositive.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPositive_MouseDown);
            this.btnPositive.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPositive_MouseUp);
            // 
            // btnNegative
            // 
            this.btnNegative.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNegative.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNegative.Enabled = false;
            this.btnNegative.Image = global::ServoDriverRS232.Properties.Resources.JogNative;
            this.btnNegative.Location = new System.Drawing.Point(493, 118);
            this.btnNegative.Name = "btnNegative";
            this.btnNegative.Size = new System.Drawing.Size(76, 38);
            this.btnNegative.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNegative.TabIndex = 57;
            this.btnNegative.Text = "JOG(-)";
            this.btnNegative.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnNegative_MouseDown);
            this.btnNegative.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnNegative_MouseUp);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Location = new System.Drawing.Point(6, 303);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(578, 94);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 58;
            this.groupPanel1.Text = "提示";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(9, 46);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(566, 21);
            this.labelX3.TabIndex = 2;
            this.labelX3.Text = "3、选择\"至试运转\"，试运转的范围将受到MAX(pulse)、MIN(pulse)限制。";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(9, 25);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(550, 21);
            this.labelX2.TabIndex = 1;
            this.labelX2.Text = "2、选择\"跳过\"，试运转将不受范围限制。";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(9, 3);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(550, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "1、在试运转之前，可以通过本画面Jog操作确定试运转的范围。";
            // 
            // timerServoEnable
            // 
            this.timerServoEnable.Enabled = true;
            this.timerServoEnable.Interval = 500;
            this.timerServoEnable.Tick += new System.EventHandler(this.timerServoEnable_Tick);
            // 
            // TestRunForm
            // 
            this.ClientSize = new System.Drawing.Size(591, 403);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.btnNegative);
            this.Controls.Add(this.btnPositive);
            this.Controls.Add(this.txtCurrent);
            this.Controls.Add(this.btnGoTo);
            this.Controls.Add(this.btnSkip);
            this.Controls.Add(this.tbPosition);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnSeroOpen);
            this.Controls.Add(this.btnSeroClose);
            this.Controls.Add(this.dgvFunction);
            this.Controls.Add(this.dgvPrjData);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestRunForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "运行范围设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestRunForm_FormClosing);
            this.Load += new System.EventHandler(this.TestRun_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrjData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFunction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPosition)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.Controls.DataGridViewX dgvPrjData;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvFunction;
        private DevComponents.DotNetBar.ButtonX btnSeroClose;
        private DevComponents.DotNetBar.ButtonX btnSeroOpen;
        private System.Windows.Forms.TextBox txtMax;
        private System.Windows.Forms.TextBox txtMin;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TrackBar tbPosition;
        private DevComponents.DotNetBar.ButtonX btnSkip;
        private DevComponents.DotNetBar.ButtonX btnGoTo;
        private System.Windows.Forms.Timer timerPositive;
        private System.Windows.Forms.Timer timerNegative;
        private DevComponents.DotNetBar.LabelX txtCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Range;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProtectFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionRange;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn FunctionUnit;
        private DevComponents.DotNetBar.ButtonX btnPositive;
        private DevComponents.DotNetBar.ButtonX btnNegative;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Timer timerServoEnable;
    }
}
