namespace ServoDriverRS232
{
    partial class WaveOptionSettingForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaveOptionSettingForm));
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonColorCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnSettingColor = new DevComponents.DotNetBar.ButtonX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.LegendColor4 = new System.Windows.Forms.Button();
            this.LegendColor3 = new System.Windows.Forms.Button();
            this.LegendColor2 = new System.Windows.Forms.Button();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.LegendColor1 = new System.Windows.Forms.Button();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.btnForeground = new System.Windows.Forms.Button();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.btnBackground = new System.Windows.Forms.Button();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.buttonColorCancel);
            this.groupPanel2.Controls.Add(this.btnSettingColor);
            this.groupPanel2.Controls.Add(this.labelX9);
            this.groupPanel2.Controls.Add(this.labelX8);
            this.groupPanel2.Controls.Add(this.LegendColor4);
            this.groupPanel2.Controls.Add(this.LegendColor3);
            this.groupPanel2.Controls.Add(this.LegendColor2);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Controls.Add(this.LegendColor1);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.btnForeground);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.btnBackground);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Location = new System.Drawing.Point(3, 0);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(494, 227);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 5;
            this.groupPanel2.Text = "颜色设置";
            // 
            // buttonColorCancel
            // 
            this.buttonColorCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonColorCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonColorCancel.Location = new System.Drawing.Point(272, 162);
            this.buttonColorCancel.Name = "buttonColorCancel";
            this.buttonColorCancel.Size = new System.Drawing.Size(100, 23);
            this.buttonColorCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonColorCancel.TabIndex = 49;
            this.buttonColorCancel.Text = "取消";
            this.buttonColorCancel.Click += new System.EventHandler(this.buttonColorCancel_Click);
            // 
            // btnSettingColor
            // 
            this.btnSettingColor.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSettingColor.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.btnSettingColor.Location = new System.Drawing.Point(137, 162);
            this.btnSettingColor.Name = "btnSettingColor";
            this.btnSettingColor.Size = new System.Drawing.Size(100, 23);
            this.btnSettingColor.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSettingColor.TabIndex = 48;
            this.btnSettingColor.Text = "确定";
            this.btnSettingColor.Click += new System.EventHandler(this.btnSettingColor_Click);
            // 
            // labelX9
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(233, 114);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(114, 23);
            this.labelX9.TabIndex = 39;
            this.labelX9.Text = "第4图例颜色:";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX8
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(3, 114);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(107, 23);
            this.labelX8.TabIndex = 38;
            this.labelX8.Text = "第3图例颜色:";
            this.labelX8.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // LegendColor4
            // 
            this.LegendColor4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LegendColor4.Location = new System.Drawing.Point(355, 114);
            this.LegendColor4.Name = "LegendColor4";
            this.LegendColor4.Size = new System.Drawing.Size(100, 23);
            this.LegendColor4.TabIndex = 37;
            this.LegendColor4.UseVisualStyleBackColor = true;
            this.LegendColor4.Click += new System.EventHandler(this.Color_Click);
            // 
            // LegendColor3
            // 
            this.LegendColor3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LegendColor3.Location = new System.Drawing.Point(118, 114);
            this.LegendColor3.Name = "LegendColor3";
            this.LegendColor3.Size = new System.Drawing.Size(100, 23);
            this.LegendColor3.TabIndex = 35;
            this.LegendColor3.UseVisualStyleBackColor = true;
            this.LegendColor3.Click += new System.EventHandler(this.Color_Click);
            // 
            // LegendColor2
            // 
            this.LegendColor2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LegendColor2.Location = new System.Drawing.Point(355, 69);
            this.LegendColor2.Name = "LegendColor2";
            this.LegendColor2.Size = new System.Drawing.Size(100, 23);
            this.LegendColor2.TabIndex = 33;
            this.LegendColor2.UseVisualStyleBackColor = true;
            this.LegendColor2.Click += new System.EventHandler(this.Color_Click);
            // 
            // labelX7
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(233, 69);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(114, 23);
            this.labelX7.TabIndex = 32;
            this.labelX7.Text = "第2图例颜色:";
            this.labelX7.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // LegendColor1
            // 
            this.LegendColor1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LegendColor1.Location = new System.Drawing.Point(118, 70);
            this.LegendColor1.Name = "LegendColor1";
            this.LegendColor1.Size = new System.Drawing.Size(100, 23);
            this.LegendColor1.TabIndex = 31;
            this.LegendColor1.UseVisualStyleBackColor = true;
            this.LegendColor1.Click += new System.EventHandler(this.Color_Click);
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(3, 70);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(107, 23);
            this.labelX6.TabIndex = 30;
            this.labelX6.Text = "第1图例颜色:";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnForeground
            // 
            this.btnForeground.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForeground.Location = new System.Drawing.Point(355, 26);
            this.btnForeground.Name = "btnForeground";
            this.btnForeground.Size = new System.Drawing.Size(100, 23);
            this.btnForeground.TabIndex = 27;
            this.btnForeground.UseVisualStyleBackColor = true;
            this.btnForeground.Click += new System.EventHandler(this.Color_Click);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(233, 26);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(116, 23);
            this.labelX4.TabIndex = 26;
            this.labelX4.Text = "网格颜色:";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnBackground
            // 
            this.btnBackground.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBackground.Location = new System.Drawing.Point(118, 24);
            this.btnBackground.Name = "btnBackground";
            this.btnBackground.Size = new System.Drawing.Size(100, 23);
            this.btnBackground.TabIndex = 25;
            this.btnBackground.UseVisualStyleBackColor = true;
            this.btnBackground.Click += new System.EventHandler(this.Color_Click);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(3, 24);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(112, 23);
            this.labelX3.TabIndex = 1;
            this.labelX3.Text = "背景颜色:";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // WaveOptionSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(499, 230);
            this.Controls.Add(this.groupPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaveOptionSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "波形设置";
            this.Load += new System.EventHandler(this.WaveOptionSettingForm_Load);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    
       

        #endregion
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.Button LegendColor4;
        private System.Windows.Forms.Button LegendColor3;
        private System.Windows.Forms.Button LegendColor2;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.Button LegendColor1;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.Button btnForeground;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.Button btnBackground;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.ButtonX btnSettingColor;
        private DevComponents.DotNetBar.ButtonX buttonColorCancel;
    }
}
