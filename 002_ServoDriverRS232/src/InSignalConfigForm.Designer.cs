namespace ServoDriverRS232
{
    partial class InSignalConfigForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InSignalConfigForm));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.torqueRadioBtnAll = new System.Windows.Forms.RadioButton();
            this.torqueRadioBtnA = new System.Windows.Forms.RadioButton();
            this.torqueRadioBtnB = new System.Windows.Forms.RadioButton();
            this.torqueRadioBtnNot = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.speedRadioBtnAll = new System.Windows.Forms.RadioButton();
            this.speedRadioBtnA = new System.Windows.Forms.RadioButton();
            this.speedRadioBtnB = new System.Windows.Forms.RadioButton();
            this.speedRadioBtnNot = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.posRadioBtnAll = new System.Windows.Forms.RadioButton();
            this.posRadioBtnA = new System.Windows.Forms.RadioButton();
            this.posRadioBtnNot = new System.Windows.Forms.RadioButton();
            this.posRadioBtnB = new System.Windows.Forms.RadioButton();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.dgvPinInput = new ServoDriverRS232.MultiSelectGrid();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPinInput)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.labelX1.Location = new System.Drawing.Point(12, 21);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(128, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "位置/全闭环控制";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.torqueRadioBtnAll);
            this.groupBox3.Controls.Add(this.torqueRadioBtnA);
            this.groupBox3.Controls.Add(this.torqueRadioBtnB);
            this.groupBox3.Controls.Add(this.torqueRadioBtnNot);
            this.groupBox3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.groupBox3.Location = new System.Drawing.Point(141, 94);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(464, 35);
            this.groupBox3.TabIndex = 23;
            this.groupBox3.TabStop = false;
            // 
            // torqueRadioBtnAll
            // 
            this.torqueRadioBtnAll.AutoSize = true;
            this.torqueRadioBtnAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.torqueRadioBtnAll.Location = new System.Drawing.Point(236, 14);
            this.torqueRadioBtnAll.Name = "torqueRadioBtnAll";
            this.torqueRadioBtnAll.Size = new System.Drawing.Size(71, 16);
            this.torqueRadioBtnAll.TabIndex = 9;
            this.torqueRadioBtnAll.TabStop = true;
            this.torqueRadioBtnAll.Text = "始终有效";
            this.torqueRadioBtnAll.UseVisualStyleBackColor = true;
            // 
            // torqueRadioBtnA
            // 
            this.torqueRadioBtnA.AutoSize = true;
            this.torqueRadioBtnA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.torqueRadioBtnA.Location = new System.Drawing.Point(10, 13);
            this.torqueRadioBtnA.Name = "torqueRadioBtnA";
            this.torqueRadioBtnA.Size = new System.Drawing.Size(53, 16);
            this.torqueRadioBtnA.TabIndex = 9;
            this.torqueRadioBtnA.TabStop = true;
            this.torqueRadioBtnA.Text = "A连接";
            this.torqueRadioBtnA.UseVisualStyleBackColor = true;
            // 
            // torqueRadioBtnB
            // 
            this.torqueRadioBtnB.AutoSize = true;
            this.torqueRadioBtnB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.torqueRadioBtnB.Location = new System.Drawing.Point(125, 14);
            this.torqueRadioBtnB.Name = "torqueRadioBtnB";
            this.torqueRadioBtnB.Size = new System.Drawing.Size(53, 16);
            this.torqueRadioBtnB.TabIndex = 12;
            this.torqueRadioBtnB.TabStop = true;
            this.torqueRadioBtnB.Text = "B连接";
            this.torqueRadioBtnB.UseVisualStyleBackColor = true;
            // 
            // torqueRadioBtnNot
            // 
            this.torqueRadioBtnNot.AutoSize = true;
            this.torqueRadioBtnNot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.torqueRadioBtnNot.Location = new System.Drawing.Point(355, 13);
            this.torqueRadioBtnNot.Name = "torqueRadioBtnNot";
            this.torqueRadioBtnNot.Size = new System.Drawing.Size(71, 16);
            this.torqueRadioBtnNot.TabIndex = 12;
            this.torqueRadioBtnNot.TabStop = true;
            this.torqueRadioBtnNot.Text = "始终无效";
            this.torqueRadioBtnNot.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.speedRadioBtnAll);
            this.groupBox2.Controls.Add(this.speedRadioBtnA);
            this.groupBox2.Controls.Add(this.speedRadioBtnB);
            this.groupBox2.Controls.Add(this.speedRadioBtnNot);
            this.groupBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.groupBox2.Location = new System.Drawing.Point(141, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(464, 35);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            // 
            // speedRadioBtnAll
            // 
            this.speedRadioBtnAll.AutoSize = true;
            this.speedRadioBtnAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.speedRadioBtnAll.Location = new System.Drawing.Point(236, 15);
            this.speedRadioBtnAll.Name = "speedRadioBtnAll";
            this.speedRadioBtnAll.Size = new System.Drawing.Size(71, 16);
            this.speedRadioBtnAll.TabIndex = 9;
            this.speedRadioBtnAll.TabStop = true;
            this.speedRadioBtnAll.Text = "始终有效";
            this.speedRadioBtnAll.UseVisualStyleBackColor = true;
            // 
            // speedRadioBtnA
            // 
            this.speedRadioBtnA.AutoSize = true;
            this.speedRadioBtnA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.speedRadioBtnA.Location = new System.Drawing.Point(10, 13);
            this.speedRadioBtnA.Name = "speedRadioBtnA";
            this.speedRadioBtnA.Size = new System.Drawing.Size(53, 16);
            this.speedRadioBtnA.TabIndex = 9;
            this.speedRadioBtnA.TabStop = true;
            this.speedRadioBtnA.Text = "A连接";
            this.speedRadioBtnA.UseVisualStyleBackColor = true;
            // 
            // speedRadioBtnB
            // 
            this.speedRadioBtnB.AutoSize = true;
            this.speedRadioBtnB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.speedRadioBtnB.Location = new System.Drawing.Point(125, 14);
            this.speedRadioBtnB.Name = "speedRadioBtnB";
            this.speedRadioBtnB.Size = new System.Drawing.Size(53, 16);
            this.speedRadioBtnB.TabIndex = 12;
            this.speedRadioBtnB.TabStop = true;
            this.speedRadioBtnB.Text = "B连接";
            this.speedRadioBtnB.UseVisualStyleBackColor = true;
            // 
            // speedRadioBtnNot
            // 
            this.speedRadioBtnNot.AutoSize = true;
            this.speedRadioBtnNot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.speedRadioBtnNot.Location = new System.Drawing.Point(355, 14);
            this.speedRadioBtnNot.Name = "speedRadioBtnNot";
            this.speedRadioBtnNot.Size = new System.Drawing.Size(71, 16);
            this.speedRadioBtnNot.TabIndex = 12;
            this.speedRadioBtnNot.TabStop = true;
            this.speedRadioBtnNot.Text = "始终无效";
            this.speedRadioBtnNot.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.posRadioBtnAll);
            this.groupBox1.Controls.Add(this.posRadioBtnA);
            this.groupBox1.Controls.Add(this.posRadioBtnNot);
            this.groupBox1.Controls.Add(this.posRadioBtnB);
            this.groupBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.groupBox1.Location = new System.Drawing.Point(141, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 35);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // posRadioBtnAll
            // 
            this.posRadioBtnAll.AutoSize = true;
            this.posRadioBtnAll.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.posRadioBtnAll.Location = new System.Drawing.Point(236, 14);
            this.posRadioBtnAll.Name = "posRadioBtnAll";
            this.posRadioBtnAll.Size = new System.Drawing.Size(71, 16);
            this.posRadioBtnAll.TabIndex = 9;
            this.posRadioBtnAll.TabStop = true;
            this.posRadioBtnAll.Text = "始终有效";
            this.posRadioBtnAll.UseVisualStyleBackColor = true;
            // 
            // posRadioBtnA
            // 
            this.posRadioBtnA.AutoSize = true;
            this.posRadioBtnA.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.posRadioBtnA.Location = new System.Drawing.Point(10, 12);
            this.posRadioBtnA.Name = "posRadioBtnA";
            this.posRadioBtnA.Size = new System.Drawing.Size(53, 16);
            this.posRadioBtnA.TabIndex = 9;
            this.posRadioBtnA.TabStop = true;
            this.posRadioBtnA.Text = "A连接";
            this.posRadioBtnA.UseVisualStyleBackColor = true;
            // 
            // posRadioBtnNot
            // 
            this.posRadioBtnNot.AutoSize = true;
            this.posRadioBtnNot.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.posRadioBtnNot.Location = new System.Drawing.Point(355, 13);
            this.posRadioBtnNot.Name = "posRadioBtnNot";
            this.posRadioBtnNot.Size = new System.Drawing.Size(71, 16);
            this.posRadioBtnNot.TabIndex = 12;
            this.posRadioBtnNot.TabStop = true;
            this.posRadioBtnNot.Text = "始终无效";
            this.posRadioBtnNot.UseVisualStyleBackColor = true;
            // 
            // posRadioBtnB
            // 
            this.posRadioBtnB.AutoSize = true;
            this.posRadioBtnB.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.posRadioBtnB.Location = new System.Drawing.Point(125, 13);
            this.posRadioBtnB.Name = "posRadioBtnB";
            this.posRadioBtnB.Size = new System.Drawing.Size(53, 16);
            this.posRadioBtnB.TabIndex = 12;
            this.posRadioBtnB.TabStop = true;
            this.posRadioBtnB.Text = "B连接";
            this.posRadioBtnB.UseVisualStyleBackColor = true;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.labelX2.Location = new System.Drawing.Point(12, 60);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(128, 23);
            this.labelX2.TabIndex = 24;
            this.labelX2.Text = "速度控制";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.labelX3.Location = new System.Drawing.Point(12, 100);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(128, 23);
            this.labelX3.TabIndex = 25;
            this.labelX3.Text = "转矩控制";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(177, 394);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOK.TabIndex = 27;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(328, 394);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dgvPinInput
            // 
            this.dgvPinInput.AllowUserToAddRows = false;
            this.dgvPinInput.AllowUserToDeleteRows = false;
            this.dgvPinInput.AllowUserToResizeColumns = false;
            this.dgvPinInput.AllowUserToResizeRows = false;
            this.dgvPinInput.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPinInput.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPinInput.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPinInput.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvPinInput.Location = new System.Drawing.Point(12, 135);
            this.dgvPinInput.Name = "dgvPinInput";
            this.dgvPinInput.ReadOnly = true;
            this.dgvPinInput.RowTemplate.Height = 23;
            this.dgvPinInput.Size = new System.Drawing.Size(593, 250);
            this.dgvPinInput.TabIndex = 26;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "PositionModeText";
            this.Column1.HeaderText = "位置/全闭环控制";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "SpeedModeText";
            this.Column2.HeaderText = "速度控制";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 200;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "TorqueModeText";
            this.Column3.HeaderText = "转矩控制";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 200;
            // 
            // InSignalConfigForm
            // 
            this.ClientSize = new System.Drawing.Size(617, 427);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgvPinInput);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InSignalConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "输入引脚配置";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InSignalConfigForm_FormClosed);
            this.Load += new System.EventHandler(this.InSignalConfigForm_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPinInput)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton torqueRadioBtnA;
        private System.Windows.Forms.RadioButton torqueRadioBtnB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton speedRadioBtnA;
        private System.Windows.Forms.RadioButton speedRadioBtnB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton posRadioBtnA;
        private System.Windows.Forms.RadioButton posRadioBtnB;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private MultiSelectGrid dgvPinInput;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private System.Windows.Forms.RadioButton posRadioBtnAll;
        private System.Windows.Forms.RadioButton posRadioBtnNot;
        private System.Windows.Forms.RadioButton torqueRadioBtnAll;
        private System.Windows.Forms.RadioButton torqueRadioBtnNot;
        private System.Windows.Forms.RadioButton speedRadioBtnAll;
        private System.Windows.Forms.RadioButton speedRadioBtnNot;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
    }
}
