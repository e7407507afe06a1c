namespace ServoDriverRS232
{
    partial class TestParameter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestParameter));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.txtAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtValue = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnReadValue = new DevComponents.DotNetBar.ButtonX();
            this.btnWriteValue = new DevComponents.DotNetBar.ButtonX();
            this.radioBtnUint32 = new System.Windows.Forms.RadioButton();
            this.radioBtnInt32 = new System.Windows.Forms.RadioButton();
            this.radioBtnUint16 = new System.Windows.Forms.RadioButton();
            this.radioBtnInt16 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 39);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(79, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "地址：";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtAddress
            // 
            // 
            // 
            // 
            this.txtAddress.Border.Class = "TextBoxBorder";
            this.txtAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtAddress.Location = new System.Drawing.Point(108, 39);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(153, 21);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.Leave += new System.EventHandler(this.txtAddress_Leave);
            // 
            // txtValue
            // 
            // 
            // 
            // 
            this.txtValue.Border.Class = "TextBoxBorder";
            this.txtValue.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtValue.Location = new System.Drawing.Point(108, 87);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(153, 21);
            this.txtValue.TabIndex = 3;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(21, 87);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(76, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "值：";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnReadValue
            // 
            this.btnReadValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnReadValue.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnReadValue.Location = new System.Drawing.Point(82, 197);
            this.btnReadValue.Name = "btnReadValue";
            this.btnReadValue.Size = new System.Drawing.Size(75, 23);
            this.btnReadValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnReadValue.TabIndex = 6;
            this.btnReadValue.Text = "读取";
            this.btnReadValue.Click += new System.EventHandler(this.btnReadValue_Click);
            // 
            // btnWriteValue
            // 
            this.btnWriteValue.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnWriteValue.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnWriteValue.Location = new System.Drawing.Point(186, 197);
            this.btnWriteValue.Name = "btnWriteValue";
            this.btnWriteValue.Size = new System.Drawing.Size(75, 23);
            this.btnWriteValue.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnWriteValue.TabIndex = 7;
            this.btnWriteValue.Text = "写入";
            this.btnWriteValue.Click += new System.EventHandler(this.btnWriteValue_Click);
            // 
            // radioBtnUint32
            // 
            this.radioBtnUint32.AutoSize = true;
            this.radioBtnUint32.Location = new System.Drawing.Point(190, 160);
            this.radioBtnUint32.Name = "radioBtnUint32";
            this.radioBtnUint32.Size = new System.Drawing.Size(59, 16);
            this.radioBtnUint32.TabIndex = 15;
            this.radioBtnUint32.TabStop = true;
            this.radioBtnUint32.Text = "Uint32";
            this.radioBtnUint32.UseVisualStyleBackColor = true;
            // 
            // radioBtnInt32
            // 
            this.radioBtnInt32.AutoSize = true;
            this.radioBtnInt32.Location = new System.Drawing.Point(109, 160);
            this.radioBtnInt32.Name = "radioBtnInt32";
            this.radioBtnInt32.Size = new System.Drawing.Size(53, 16);
            this.radioBtnInt32.TabIndex = 14;
            this.radioBtnInt32.TabStop = true;
            this.radioBtnInt32.Text = "Int32";
            this.radioBtnInt32.UseVisualStyleBackColor = true;
            // 
            // radioBtnUint16
            // 
            this.radioBtnUint16.AutoSize = true;
            this.radioBtnUint16.Location = new System.Drawing.Point(190, 126);
            this.radioBtnUint16.Name = "radioBtnUint16";
            this.radioBtnUint16.Size = new System.Drawing.Size(59, 16);
            this.radioBtnUint16.TabIndex = 13;
            this.radioBtnUint16.TabStop = true;
            this.radioBtnUint16.Text = "Uint16";
            this.radioBtnUint16.UseVisualStyleBackColor = true;
            // 
            // radioBtnInt16
            // 
            this.radioBtnInt16.AutoSize = true;
            this.radioBtnInt16.Location = new System.Drawing.Point(109, 126);
            this.radioBtnInt16.Name = "radioBtnInt16";
            this.radioBtnInt16.Size = new System.Drawing.Size(53, 16);
            this.radioBtnInt16.TabIndex = 12;
            this.radioBtnInt16.TabStop = true;
            this.radioBtnInt16.Text = "Int16";
            this.radioBtnInt16.UseVisualStyleBackColor = true;
            // 
            // TestParameter
            // 
            this.ClientSize = new System.Drawing.Size(332, 241);
            this.Controls.Add(this.radioBtnUint32);
            this.Controls.Add(this.radioBtnInt32);
            this.Controls.Add(this.radioBtnUint16);
            this.Controls.Add(this.radioBtnInt16);
            this.Controls.Add(this.btnWriteValue);
            this.Controls.Add(this.btnReadValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.labelX1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数测试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TestParameter_FormClosing);
            this.Load += new System.EventHandler(this.TestParameter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAddress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtValue;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnReadValue;
        private DevComponents.DotNetBar.ButtonX btnWriteValue;
        private System.Windows.Forms.RadioButton radioBtnUint32;
        private System.Windows.Forms.RadioButton radioBtnInt32;
        private System.Windows.Forms.RadioButton radioBtnUint16;
        private System.Windows.Forms.RadioButton radioBtnInt16;
    }
}
