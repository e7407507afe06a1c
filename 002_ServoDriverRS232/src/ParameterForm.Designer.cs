namespace ServoDriverRS232
{
    partial class ParameterForm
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
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("参数一览");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("0.基本");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("1.增益");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("2.振动抑制");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("3.速度/转矩/全闭环");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("4.I/F,监视器");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("5.扩展设定");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("6.特殊设置");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("其他参数");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParameterForm));
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.previewTV = new System.Windows.Forms.TreeView();
            this.dgvParameter = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Assortment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ParameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Range = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SettingValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Attrib = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rbmcOperateParameter = new DevComponents.DotNetBar.RibbonBarMergeContainer();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.btnFileParameter = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveParameter = new DevComponents.DotNetBar.ButtonItem();
            this.btnReceiveParameter = new DevComponents.DotNetBar.ButtonItem();
            this.btnSendParameter = new DevComponents.DotNetBar.ButtonItem();
            this.btnCompareParameter = new DevComponents.DotNetBar.ButtonItem();
            this.btnVersionConversion = new DevComponents.DotNetBar.ButtonItem();
            this.btnDefaultParameter = new DevComponents.DotNetBar.ButtonItem();
            this.btnSendEEP = new DevComponents.DotNetBar.ButtonItem();
            this.lbParameterName = new DevComponents.DotNetBar.LabelX();
            this.lbParamRange = new DevComponents.DotNetBar.LabelX();
            this.lbCurrentValue = new DevComponents.DotNetBar.LabelX();
            this.lbEffective = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelRebootColor = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelNormalColor = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelReadonlyColor = new DevComponents.DotNetBar.LabelX();
            this.textPrDescription = new DevComponents.DotNetBar.Controls.RichTextBoxEx();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.chkSetValueDescription = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).BeginInit();
            this.rbmcOperateParameter.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "1秒";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "5秒";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "10秒";
            // 
            // previewTV
            // 
            this.previewTV.BackColor = System.Drawing.Color.White;
            this.previewTV.Dock = System.Windows.Forms.DockStyle.Left;
            this.previewTV.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.previewTV.HideSelection = false;
            this.previewTV.Location = new System.Drawing.Point(0, 0);
            this.previewTV.Name = "previewTV";
            treeNode1.Name = "allPN";
            treeNode1.Text = "参数一览";
            treeNode2.Name = "cn0";
            treeNode2.Text = "0.基本";
            treeNode3.Name = "cn1";
            treeNode3.Text = "1.增益";
            treeNode4.Name = "cn2";
            treeNode4.Text = "2.振动抑制";
            treeNode5.Name = "cn3";
            treeNode5.Text = "3.速度/转矩/全闭环";
            treeNode6.Name = "cn4";
            treeNode6.Text = "4.I/F,监视器";
            treeNode7.Name = "cn5";
            treeNode7.Text = "5.扩展设定";
            treeNode8.Name = "cn6";
            treeNode8.Text = "6.特殊设置";
            treeNode9.Name = "cn16";
            treeNode9.Text = "其他参数";
            this.previewTV.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9});
            this.previewTV.Size = new System.Drawing.Size(172, 536);
            this.previewTV.TabIndex = 8;
            this.previewTV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.previewTV_AfterSelect);
            // 
            // dgvParameter
            // 
            this.dgvParameter.AllowUserToAddRows = false;
            this.dgvParameter.AllowUserToDeleteRows = false;
            this.dgvParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvParameter.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Assortment,
            this.No,
            this.ParameterName,
            this.Range,
            this.SettingValue,
            this.Unit,
            this.Description,
            this.Attrib});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvParameter.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvParameter.EnableHeadersVisualStyles = false;
            this.dgvParameter.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.dgvParameter.Location = new System.Drawing.Point(177, -1);
            this.dgvParameter.MultiSelect = false;
            this.dgvParameter.Name = "dgvParameter";
            this.dgvParameter.PaintEnhancedSelection = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvParameter.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvParameter.RowTemplate.Height = 23;
            this.dgvParameter.Size = new System.Drawing.Size(732, 368);
            this.dgvParameter.TabIndex = 9;
            this.dgvParameter.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvParameter_CellBeginEdit);
            this.dgvParameter.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParameter_CellClick);
            this.dgvParameter.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParameter_CellEndEdit);
            this.dgvParameter.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvParameter_CellValidating);
            this.dgvParameter.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvParameter_ColumnWidthChanged);
            this.dgvParameter.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvParameter_RowPrePaint);
            this.dgvParameter.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvParameter_Scroll);
            this.dgvParameter.SelectionChanged += new System.EventHandler(this.dgvParameter_SelectionChanged);
            // 
            // Assortment
            // 
            this.Assortment.DataPropertyName = "Assortment";
            this.Assortment.Frozen = true;
            this.Assortment.HeaderText = "分类";
            this.Assortment.Name = "Assortment";
            this.Assortment.ReadOnly = true;
            this.Assortment.Width = 65;
            // 
            // No
            // 
            this.No.DataPropertyName = "No";
            this.No.Frozen = true;
            this.No.HeaderText = "编号";
            this.No.Name = "No";
            this.No.ReadOnly = true;
            this.No.Width = 65;
            // 
            // ParameterName
            // 
            this.ParameterName.DataPropertyName = "ParameterName";
            this.ParameterName.HeaderText = "名称";
            this.ParameterName.Name = "ParameterName";
            this.ParameterName.ReadOnly = true;
            this.ParameterName.Width = 240;
            // 
            // Range
            // 
            this.Range.DataPropertyName = "Range";
            this.Range.HeaderText = "范围";
            this.Range.Name = "Range";
            this.Range.ReadOnly = true;
            this.Range.Width = 120;
            // 
            // SettingValue
            // 
            this.SettingValue.DataPropertyName = "Value";
            this.SettingValue.HeaderText = "设定值";
            this.SettingValue.Name = "SettingValue";
            // 
            // Unit
            // 
            this.Unit.DataPropertyName = "Unit";
            this.Unit.HeaderText = "单位";
            this.Unit.Name = "Unit";
            this.Unit.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.DataPropertyName = "Message";
            this.Description.HeaderText = "描述";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Visible = false;
            this.Description.Width = 400;
            // 
            // Attrib
            // 
            this.Attrib.DataPropertyName = "Attribute";
            this.Attrib.HeaderText = "属性";
            this.Attrib.Name = "Attrib";
            this.Attrib.Visible = false;
            // 
            // rbmcOperateParameter
            // 
            this.rbmcOperateParameter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.rbmcOperateParameter.Controls.Add(this.ribbonBar4);
            this.rbmcOperateParameter.Location = new System.Drawing.Point(144, 91);
            this.rbmcOperateParameter.Name = "rbmcOperateParameter";
            this.rbmcOperateParameter.RibbonTabText = "操作参数";
            this.rbmcOperateParameter.Size = new System.Drawing.Size(649, 42);
            this.rbmcOperateParameter.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbmcOperateParameter.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbmcOperateParameter.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbmcOperateParameter.TabIndex = 10;
            this.rbmcOperateParameter.Visible = false;
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.AutoOverflowEnabled = true;
            this.ribbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.ContainerControlProcessDialogKey = true;
            this.ribbonBar4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnFileParameter,
            this.btnSaveParameter,
            this.btnReceiveParameter,
            this.btnSendParameter,
            this.btnCompareParameter,
            this.btnVersionConversion,
            this.btnDefaultParameter,
            this.btnSendEEP});
            this.ribbonBar4.Location = new System.Drawing.Point(0, 0);
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Size = new System.Drawing.Size(679, 42);
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonBar4.TabIndex = 3;
            this.ribbonBar4.Text = "文件操作";
            this.ribbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.TitleVisible = false;
            // 
            // btnFileParameter
            // 
            this.btnFileParameter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFileParameter.Image = global::ServoDriverRS232.Properties.Resources.application_view_list;
            this.btnFileParameter.Name = "btnFileParameter";
            this.btnFileParameter.SubItemsExpandWidth = 14;
            this.btnFileParameter.Text = "导入";
            this.btnFileParameter.Tooltip = "从文件中读取参数";
            this.btnFileParameter.Click += new System.EventHandler(this.btnFileParameter_Click);
            // 
            // btnSaveParameter
            // 
            this.btnSaveParameter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSaveParameter.Image = global::ServoDriverRS232.Properties.Resources.disk;
            this.btnSaveParameter.Name = "btnSaveParameter";
            this.btnSaveParameter.SubItemsExpandWidth = 14;
            this.btnSaveParameter.Text = "导出";
            this.btnSaveParameter.Tooltip = "保存参数信息为文件";
            this.btnSaveParameter.Click += new System.EventHandler(this.btnSaveParameter_Click);
            // 
            // btnReceiveParameter
            // 
            this.btnReceiveParameter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnReceiveParameter.Image = global::ServoDriverRS232.Properties.Resources.arrow_down;
            this.btnReceiveParameter.Name = "btnReceiveParameter";
            this.btnReceiveParameter.SubItemsExpandWidth = 14;
            this.btnReceiveParameter.Text = "接收";
            this.btnReceiveParameter.Tooltip = "从驱动器接收参数";
            this.btnReceiveParameter.Click += new System.EventHandler(this.btnReceiveParameter_Click);
            // 
            // btnSendParameter
            // 
            this.btnSendParameter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSendParameter.Image = global::ServoDriverRS232.Properties.Resources.arrow_up;
            this.btnSendParameter.Name = "btnSendParameter";
            this.btnSendParameter.SubItemsExpandWidth = 14;
            this.btnSendParameter.Text = "传送";
            this.btnSendParameter.Tooltip = "传送参数至驱动器";
            this.btnSendParameter.Click += new System.EventHandler(this.btnSendParameter_Click);
            // 
            // btnCompareParameter
            // 
            this.btnCompareParameter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCompareParameter.Image = global::ServoDriverRS232.Properties.Resources.Compare_;
            this.btnCompareParameter.Name = "btnCompareParameter";
            this.btnCompareParameter.SubItemsExpandWidth = 14;
            this.btnCompareParameter.Text = "参数对比";
            this.btnCompareParameter.Tooltip = "比较两份不同来源的参数";
            this.btnCompareParameter.Click += new System.EventHandler(this.btnCompareParameter_Click);
            // 
            // btnVersionConversion
            // 
            this.btnVersionConversion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVersionConversion.Image = ((System.Drawing.Image)(resources.GetObject("btnVersionConversion.Image")));
            this.btnVersionConversion.Name = "btnVersionConversion";
            this.btnVersionConversion.SubItemsExpandWidth = 14;
            this.btnVersionConversion.Text = "版本转换";
            this.btnVersionConversion.Tooltip = "使参数适用于当前连接的驱动器软件";
            this.btnVersionConversion.Click += new System.EventHandler(this.btnVersionConversion_Click);
            // 
            // btnDefaultParameter
            // 
            this.btnDefaultParameter.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDefaultParameter.Image = global::ServoDriverRS232.Properties.Resources.lorry_go;
            this.btnDefaultParameter.Name = "btnDefaultParameter";
            this.btnDefaultParameter.SubItemsExpandWidth = 14;
            this.btnDefaultParameter.Text = "恢复出厂";
            this.btnDefaultParameter.Tooltip = "将驱动器参数初始化为出厂设定";
            this.btnDefaultParameter.Click += new System.EventHandler(this.btnDefaultParameter_Click);
            // 
            // btnSendEEP
            // 
            this.btnSendEEP.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSendEEP.Image = global::ServoDriverRS232.Properties.Resources.cd_edit;
            this.btnSendEEP.Name = "btnSendEEP";
            this.btnSendEEP.SubItemsExpandWidth = 14;
            this.btnSendEEP.Text = "EEP";
            this.btnSendEEP.Tooltip = "将驱动器参数设定值写入EEPROM";
            this.btnSendEEP.Click += new System.EventHandler(this.btnSendEEP_Click);
            // 
            // lbParameterName
            // 
            this.lbParameterName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbParameterName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbParameterName.Location = new System.Drawing.Point(64, 29);
            this.lbParameterName.Name = "lbParameterName";
            this.lbParameterName.Size = new System.Drawing.Size(182, 25);
            this.lbParameterName.TabIndex = 0;
            this.lbParameterName.Text = "labelX1";
            // 
            // lbParamRange
            // 
            this.lbParamRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbParamRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbParamRange.Location = new System.Drawing.Point(322, 29);
            this.lbParamRange.Name = "lbParamRange";
            this.lbParamRange.Size = new System.Drawing.Size(122, 25);
            this.lbParamRange.TabIndex = 1;
            this.lbParamRange.Text = "labelX2";
            // 
            // lbCurrentValue
            // 
            this.lbCurrentValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCurrentValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbCurrentValue.Location = new System.Drawing.Point(64, 54);
            this.lbCurrentValue.Name = "lbCurrentValue";
            this.lbCurrentValue.Size = new System.Drawing.Size(166, 25);
            this.lbCurrentValue.TabIndex = 2;
            this.lbCurrentValue.Text = "labelX3";
            // 
            // lbEffective
            // 
            this.lbEffective.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbEffective.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbEffective.Location = new System.Drawing.Point(322, 54);
            this.lbEffective.Name = "lbEffective";
            this.lbEffective.Size = new System.Drawing.Size(122, 25);
            this.lbEffective.TabIndex = 3;
            this.lbEffective.Text = "labelX4";
            // 
            // labelX1
            // 
            this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(3, 31);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(59, 23);
            this.labelX1.TabIndex = 11;
            this.labelX1.Text = "名  称：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(0, 56);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(62, 23);
            this.labelX2.TabIndex = 12;
            this.labelX2.Text = "设定值：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(252, 31);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(68, 23);
            this.labelX3.TabIndex = 13;
            this.labelX3.Text = "参数范围：";
            // 
            // labelX4
            // 
            this.labelX4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(252, 56);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(68, 23);
            this.labelX4.TabIndex = 14;
            this.labelX4.Text = "生效时间：";
            // 
            // labelRebootColor
            // 
            this.labelRebootColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRebootColor.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.labelRebootColor.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelRebootColor.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelRebootColor.BackgroundStyle.BorderBottomWidth = 1;
            this.labelRebootColor.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelRebootColor.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelRebootColor.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelRebootColor.BackgroundStyle.BorderLeftWidth = 1;
            this.labelRebootColor.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelRebootColor.BackgroundStyle.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelRebootColor.BackgroundStyle.BorderRightWidth = 1;
            this.labelRebootColor.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelRebootColor.BackgroundStyle.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelRebootColor.BackgroundStyle.BorderTopWidth = 1;
            this.labelRebootColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelRebootColor.Location = new System.Drawing.Point(591, 34);
            this.labelRebootColor.Name = "labelRebootColor";
            this.labelRebootColor.Size = new System.Drawing.Size(30, 15);
            this.labelRebootColor.TabIndex = 17;
            this.labelRebootColor.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX7
            // 
            this.labelX7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(622, 32);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(80, 20);
            this.labelX7.TabIndex = 18;
            this.labelX7.Text = "重启生效";
            // 
            // labelNormalColor
            // 
            this.labelNormalColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelNormalColor.BackColor = System.Drawing.Color.White;
            this.labelNormalColor.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelNormalColor.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelNormalColor.BackgroundStyle.BorderBottomWidth = 1;
            this.labelNormalColor.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelNormalColor.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelNormalColor.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelNormalColor.BackgroundStyle.BorderLeftWidth = 1;
            this.labelNormalColor.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelNormalColor.BackgroundStyle.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelNormalColor.BackgroundStyle.BorderRightWidth = 1;
            this.labelNormalColor.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelNormalColor.BackgroundStyle.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelNormalColor.BackgroundStyle.BorderTopWidth = 1;
            this.labelNormalColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelNormalColor.Location = new System.Drawing.Point(461, 34);
            this.labelNormalColor.Name = "labelNormalColor";
            this.labelNormalColor.Size = new System.Drawing.Size(30, 15);
            this.labelNormalColor.TabIndex = 19;
            this.labelNormalColor.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(494, 59);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(85, 20);
            this.labelX5.TabIndex = 21;
            this.labelX5.Text = "只读";
            // 
            // labelX9
            // 
            this.labelX9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(493, 33);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(85, 20);
            this.labelX9.TabIndex = 22;
            this.labelX9.Text = "立即生效";
            // 
            // labelReadonlyColor
            // 
            this.labelReadonlyColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelReadonlyColor.BackColor = System.Drawing.Color.PowderBlue;
            this.labelReadonlyColor.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelReadonlyColor.BackgroundStyle.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelReadonlyColor.BackgroundStyle.BorderBottomWidth = 1;
            this.labelReadonlyColor.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelReadonlyColor.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelReadonlyColor.BackgroundStyle.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelReadonlyColor.BackgroundStyle.BorderLeftWidth = 1;
            this.labelReadonlyColor.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelReadonlyColor.BackgroundStyle.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelReadonlyColor.BackgroundStyle.BorderRightWidth = 1;
            this.labelReadonlyColor.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelReadonlyColor.BackgroundStyle.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelReadonlyColor.BackgroundStyle.BorderTopWidth = 1;
            this.labelReadonlyColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelReadonlyColor.Location = new System.Drawing.Point(461, 59);
            this.labelReadonlyColor.Name = "labelReadonlyColor";
            this.labelReadonlyColor.Size = new System.Drawing.Size(30, 15);
            this.labelReadonlyColor.TabIndex = 23;
            this.labelReadonlyColor.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textPrDescription
            // 
            this.textPrDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPrDescription.BackgroundStyle.Class = "RichTextBoxBorder";
            this.textPrDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textPrDescription.Location = new System.Drawing.Point(177, 448);
            this.textPrDescription.Name = "textPrDescription";
            this.textPrDescription.Size = new System.Drawing.Size(732, 88);
            this.textPrDescription.TabIndex = 25;
            this.textPrDescription.Text = "参数说明：";
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.chkSetValueDescription);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.lbParameterName);
            this.panelEx1.Controls.Add(this.labelReadonlyColor);
            this.panelEx1.Controls.Add(this.lbParamRange);
            this.panelEx1.Controls.Add(this.labelX9);
            this.panelEx1.Controls.Add(this.lbCurrentValue);
            this.panelEx1.Controls.Add(this.labelX5);
            this.panelEx1.Controls.Add(this.lbEffective);
            this.panelEx1.Controls.Add(this.labelNormalColor);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX7);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.labelRebootColor);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Location = new System.Drawing.Point(177, 368);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(733, 77);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 26;
            // 
            // chkSetValueDescription
            // 
            this.chkSetValueDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSetValueDescription.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkSetValueDescription.Location = new System.Drawing.Point(494, 3);
            this.chkSetValueDescription.Name = "chkSetValueDescription";
            this.chkSetValueDescription.Size = new System.Drawing.Size(236, 23);
            this.chkSetValueDescription.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkSetValueDescription.TabIndex = 29;
            this.chkSetValueDescription.Text = " 显示设定值的说明";
            this.chkSetValueDescription.CheckedChanged += new System.EventHandler(this.chkSetValueDescription_CheckedChanged);
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 15;
            this.comboBoxEx1.Location = new System.Drawing.Point(28, 240);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx1.TabIndex = 27;
            this.comboBoxEx1.SelectedValueChanged += new System.EventHandler(this.comboBoxEx1_SelectedValueChanged);
            // 
            // ParameterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(909, 536);
            this.Controls.Add(this.comboBoxEx1);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.textPrDescription);
            this.Controls.Add(this.rbmcOperateParameter);
            this.Controls.Add(this.dgvParameter);
            this.Controls.Add(this.previewTV);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParameterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数编辑";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParameterForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ParameterForm_FormClosed);
            this.Load += new System.EventHandler(this.ParameterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).EndInit();
            this.rbmcOperateParameter.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private System.Windows.Forms.TreeView previewTV;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvParameter;
        private DevComponents.DotNetBar.RibbonBarMergeContainer rbmcOperateParameter;
        private DevComponents.DotNetBar.ButtonItem btnReceiveParameter;
        private DevComponents.DotNetBar.ButtonItem btnSendParameter;
        private DevComponents.DotNetBar.ButtonItem btnSendEEP;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ButtonItem btnFileParameter;
        private DevComponents.DotNetBar.LabelX lbEffective;
        private DevComponents.DotNetBar.LabelX lbCurrentValue;
        private DevComponents.DotNetBar.LabelX lbParamRange;
        private DevComponents.DotNetBar.LabelX lbParameterName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelRebootColor;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelNormalColor;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelReadonlyColor;
        private DevComponents.DotNetBar.ButtonItem btnSaveParameter;
        private DevComponents.DotNetBar.ButtonItem btnDefaultParameter;
        private DevComponents.DotNetBar.Controls.RichTextBoxEx textPrDescription;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private DevComponents.DotNetBar.ButtonItem btnCompareParameter;
        private DevComponents.DotNetBar.ButtonItem btnVersionConversion;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkSetValueDescription;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Assortment;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParameterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Range;
        private System.Windows.Forms.DataGridViewTextBoxColumn SettingValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Attrib;
    }
}
