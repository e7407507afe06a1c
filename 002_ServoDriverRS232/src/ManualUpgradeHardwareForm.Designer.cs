namespace ServoDriverRS232
{
    partial class ManualUpgradeHardwareForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualUpgradeHardwareForm));
            this.lbUpgradeStatus = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.cmbFileType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.txtFile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnSelectFile = new DevComponents.DotNetBar.ButtonX();
            this.btnUpgrade = new DevComponents.DotNetBar.ButtonX();
            this.ofdFile = new System.Windows.Forms.OpenFileDialog();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.progressTimer = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelBootVer = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lbUpgradeStatus
            // 
            this.lbUpgradeStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbUpgradeStatus.Location = new System.Drawing.Point(40, 210);
            this.lbUpgradeStatus.Name = "lbUpgradeStatus";
            this.lbUpgradeStatus.Size = new System.Drawing.Size(194, 23);
            this.lbUpgradeStatus.TabIndex = 0;
            this.lbUpgradeStatus.Text = "准备就绪";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(4, 44);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(102, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 2;
            this.labelX1.Text = "文件类型:";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cmbFileType
            // 
            this.cmbFileType.DisplayMember = "Text";
            this.cmbFileType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.ItemHeight = 15;
            this.cmbFileType.Location = new System.Drawing.Point(116, 44);
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new System.Drawing.Size(165, 21);
            this.cmbFileType.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.cmbFileType.TabIndex = 3;
            // 
            // txtFile
            // 
            this.txtFile.Border.Class = "TextBoxBorder";
            this.txtFile.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFile.Location = new System.Drawing.Point(116, 86);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(165, 21);
            this.txtFile.TabIndex = 4;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(4, 86);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(102, 23);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 5;
            this.labelX2.Text = "文    件:";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSelectFile.Location = new System.Drawing.Point(288, 86);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(75, 23);
            this.btnSelectFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnSelectFile.TabIndex = 6;
            this.btnSelectFile.Text = "选择";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpgrade.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUpgrade.Location = new System.Drawing.Point(116, 135);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(75, 23);
            this.btnUpgrade.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnUpgrade.TabIndex = 7;
            this.btnUpgrade.Text = "更新";
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // progressTimer
            // 
            this.progressTimer.Interval = 300;
            this.progressTimer.Tick += new System.EventHandler(this.progressTimer_Tick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(40, 181);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(323, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 8;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(4, 8);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(99, 23);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX3.TabIndex = 10;
            this.labelX3.Text = "Boot版本:";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelBootVer
            // 
            this.labelBootVer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelBootVer.Location = new System.Drawing.Point(116, 8);
            this.labelBootVer.Name = "labelBootVer";
            this.labelBootVer.Size = new System.Drawing.Size(149, 23);
            this.labelBootVer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelBootVer.TabIndex = 11;
            this.labelBootVer.Text = "0.01";
            // 
            // ManualUpgradeHardwareForm
            // 
            this.ClientSize = new System.Drawing.Size(397, 232);
            this.Controls.Add(this.labelBootVer);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.cmbFileType);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lbUpgradeStatus);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualUpgradeHardwareForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新硬件程序";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpgradeHardwareForm_FormClosing);
            this.Load += new System.EventHandler(this.UpgradeHardwareForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lbUpgradeStatus;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbFileType;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFile;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX btnSelectFile;
        private DevComponents.DotNetBar.ButtonX btnUpgrade;
        private System.Windows.Forms.OpenFileDialog ofdFile;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private System.Windows.Forms.Timer progressTimer;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelBootVer;
    }
}
