/*
 * Shows an about dialog with six caption/value rows: the program version from the running
 * assembly, then drive model, drive serial, DSP/FPGA firmware, motor model and motor serial read
 * from the connected drive. InitializeComponent lays the rows out through InitRow. The constructor
 * then fills the captions from resources. The Load handler queries AppVersion once and fills in
 * the values. Any value that cannot be read keeps its "----" placeholder.
 */
using System;
using System.Reflection;
using DevComponents.DotNetBar;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 关于：程序版本，以及已连接驱动器的型号、序列号、固件 (DSP/FPGA) 版本和电机型号、序列号
    /// </summary>
    public class AboutForm : Office2007Form
    {
        #region Define Control
        private LabelX lblProgram;
        private LabelX lblProgramVersion;
        private LabelX lblDriveModel;
        private LabelX lblDriveModelValue;
        private LabelX lblDriveSn;
        private LabelX lblDriveSnValue;
        private LabelX lblFirmware;
        private LabelX lblFirmwareValue;
        private LabelX lblMotorModel;
        private LabelX lblMotorModelValue;
        private LabelX lblMotorSn;
        private LabelX lblMotorSnValue;
        private ButtonX btnOK;
        #endregion

        #region Define Function
        public AboutForm()
        {
            this.InitializeComponent();
            this.Text = Resources.AboutForm_About;
            this.lblDriveModel.Text = Resources.AboutForm_DriveModel + ":";
            this.lblDriveSn.Text = Resources.MotorModelConfigForm_DriveProductionNo;
            // Only some captions get a colon appended here; the others take the resource text as
            // it is.
            this.lblFirmware.Text = Resources.AboutForm_DriveHardwareVersion + ":";
            this.lblMotorModel.Text = Resources.MotorModelConfigForm_MotorModel;
            this.lblMotorSn.Text = Resources.MotorModelConfigForm_MotorProductionNo;
            this.btnOK.Text = Resources.ConfirmWriteEEPROMForm_Sure;
        }

        /// <summary>
        /// One caption label and one value label for a row of the form.
        /// </summary>
        private static void InitRow(LabelX caption, LabelX value, int row)
        {
            // Rows are 28 px apart from y 16, so row 5 (motor serial) sits at y 156, above the OK
            // button at y 190; value labels start at x 176, just past the 150 px caption at x 20.
            caption.Location = new System.Drawing.Point(20, 16 + row * 28);
            caption.Size = new System.Drawing.Size(150, 23);
            value.Location = new System.Drawing.Point(176, 16 + row * 28);
            value.Size = new System.Drawing.Size(210, 23);
            value.Text = "----";
        }

        private void InitializeComponent()
        {
            this.lblProgram = new DevComponents.DotNetBar.LabelX();
            this.lblProgramVersion = new DevComponents.DotNetBar.LabelX();
            this.lblDriveModel = new DevComponents.DotNetBar.LabelX();
            this.lblDriveModelValue = new DevComponents.DotNetBar.LabelX();
            this.lblDriveSn = new DevComponents.DotNetBar.LabelX();
            this.lblDriveSnValue = new DevComponents.DotNetBar.LabelX();
            this.lblFirmware = new DevComponents.DotNetBar.LabelX();
            this.lblFirmwareValue = new DevComponents.DotNetBar.LabelX();
            this.lblMotorModel = new DevComponents.DotNetBar.LabelX();
            this.lblMotorModelValue = new DevComponents.DotNetBar.LabelX();
            this.lblMotorSn = new DevComponents.DotNetBar.LabelX();
            this.lblMotorSnValue = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            InitRow(this.lblProgram, this.lblProgramVersion, 0);
            InitRow(this.lblDriveModel, this.lblDriveModelValue, 1);
            InitRow(this.lblDriveSn, this.lblDriveSnValue, 2);
            InitRow(this.lblFirmware, this.lblFirmwareValue, 3);
            InitRow(this.lblMotorModel, this.lblMotorModelValue, 4);
            InitRow(this.lblMotorSn, this.lblMotorSnValue, 5);
            this.lblProgram.Text = "melnoNex:";
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(160, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(400, 228);
            this.Controls.Add(this.lblProgram);
            this.Controls.Add(this.lblProgramVersion);
            this.Controls.Add(this.lblDriveModel);
            this.Controls.Add(this.lblDriveModelValue);
            this.Controls.Add(this.lblDriveSn);
            this.Controls.Add(this.lblDriveSnValue);
            this.Controls.Add(this.lblFirmware);
            this.Controls.Add(this.lblFirmwareValue);
            this.Controls.Add(this.lblMotorModel);
            this.Controls.Add(this.lblMotorModelValue);
            this.Controls.Add(this.lblMotorSn);
            this.Controls.Add(this.lblMotorSnValue);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 读取驱动器版本信息；未连接或读取失败时驱动器各项保持 "----"
        /// </summary>
        private void AboutForm_Load(object sender, EventArgs e)
        {
            this.lblProgramVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            AppVersion version = new AppVersion();
            // A failed query returns before any drive row is touched, so they all stay "----"
            // while the program version is already shown.
            if (!version.Update())
            {
                return;
            }
            if (version.DriverName != null)
            {
                // The name may carry NUL padding; each NUL becomes a space and Trim strips them at
                // both ends, so "AB\0\0" shows as "AB".
                this.lblDriveModelValue.Text = version.DriverName.Replace('\0', ' ').Trim();
                this.lblDriveSnValue.Text = version.DriverSn;
            }
            // Written whenever Update succeeded, independent of whether the drive or motor names
            // came back null.
            this.lblFirmwareValue.Text = "DSP " + version.SoftwareVersion + "  FPGA " + version.HardwareVersion;
            if (version.MotorName != null)
            {
                this.lblMotorModelValue.Text = version.MotorName.Replace('\0', ' ').Trim();
                this.lblMotorSnValue.Text = version.MotorSn;
            }
        }
        #endregion
    }
}
