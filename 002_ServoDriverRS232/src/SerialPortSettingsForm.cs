/*
 * Lets the user pick one of the connected USB drivers from a list that is rebuilt every time the
 * dialog becomes visible. The constructor is private, so callers go through GetInstance, which
 * reuses one form and builds a new one only after the old one has been disposed. After an OK
 * result, SelectedUsbIndex turns the list position into a one-based device number.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 连接设置：从已接入的 USB 设备中选择驱动器，窗体只创建一次并反复显示
    /// </summary>
    public class SerialPortSettingsForm : Office2007Form
    {
        #region Define Control
        private static SerialPortSettingsForm instance;
        private LabelX lblDevice;
        private ComboBoxEx cmbDevice;
        private ButtonX btnOK;
        private ButtonX btnCancel;
        #endregion

        #region Define Attribute
        /// <summary>
        /// 选中的设备序号，从 1 开始
        /// </summary>
        public int SelectedUsbIndex
        {
            // With no item selected, SelectedIndex is -1, so this returns 0; selecting the third
            // entry, "USB 3", returns 3.
            get { return this.cmbDevice.SelectedIndex + 1; }
        }
        #endregion

        #region Define Function
        private SerialPortSettingsForm()
        {
            this.InitializeComponent();
            this.Text = Resources.MainForm_Connect;
            this.btnOK.Text = Resources.ConfirmWriteEEPROMForm_Sure;
            this.btnCancel.Text = Resources.ConfirmWriteEEPROMForm_Cancel;
        }

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static SerialPortSettingsForm GetInstance()
        {
            // IsDisposed is checked because a form closed after a modeless Show is disposed and
            // cannot be shown again.
            if (instance == null || instance.IsDisposed)
            {
                instance = new SerialPortSettingsForm();
            }
            return instance;
        }

        private void InitializeComponent()
        {
            this.lblDevice = new DevComponents.DotNetBar.LabelX();
            this.cmbDevice = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.Location = new System.Drawing.Point(24, 28);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(60, 23);
            this.lblDevice.Text = "USB";
            // 
            // cmbDevice
            // 
            this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevice.Location = new System.Drawing.Point(90, 28);
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.Size = new System.Drawing.Size(160, 22);
            this.cmbDevice.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // btnOK
            // 
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.Location = new System.Drawing.Point(90, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(175, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // SerialPortSettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 120);
            this.Controls.Add(this.lblDevice);
            this.Controls.Add(this.cmbDevice);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialPortSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VisibleChanged += new System.EventHandler(this.SerialPortSettingsForm_VisibleChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 每次显示时重新列出设备
        /// </summary>
        private void SerialPortSettingsForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form hides, so the list is rebuilt only when the
            // form appears.
            if (!this.Visible)
            {
                return;
            }
            this.cmbDevice.Items.Clear();
            int count = USBCommunicate.GetUSBDeviceNumber();
            for (int i = 1; i <= count; i++)
            {
                this.cmbDevice.Items.Add("USB " + i);
            }
            if (count > 0)
            {
                this.cmbDevice.SelectedIndex = 0;
            }
            // When no device is found the list stays empty and OK is disabled, so the dialog can
            // only be cancelled.
            this.btnOK.Enabled = count > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
