/*
 * Shows the driver's two analog input voltages, refreshed every 500 ms, and lets the user run a
 * zero-drift adjustment on either channel. On load the form subscribes to USB connection changes,
 * reads once and starts the timer. On close it stops the timer and unsubscribes. A disconnect
 * reported through that subscription closes the form.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 模拟量补偿 (AP 驱动器)：显示两路模拟输入电压，对选定的一路做零漂调整
    /// </summary>
    public class SimuInputForm : Office2007Form
    {
        #region Define Control
        private System.ComponentModel.IContainer components;
        private LabelX lblNumber;
        private LabelX lblValue;
        private LabelX lblInput1;
        private LabelX lblInput2;
        private LabelX lblVoltage1;
        private LabelX lblVoltage2;
        private ButtonX btnAdjust1;
        private ButtonX btnAdjust2;
        private Timer refreshTimer;
        #endregion

        #region Define Field
        /// <summary>
        /// Both blocks are created once and reused for every read or adjustment, so their
        /// properties hold the latest reply.
        /// </summary>
        private readonly ReadSimuInputVoltageDataBlock voltageDb = new ReadSimuInputVoltageDataBlock();
        private readonly AnalogAdujustDataBlock adjustDb = new AnalogAdujustDataBlock();
        #endregion

        #region Define Function
        public SimuInputForm()
        {
            this.InitializeComponent();
            this.Text = Resources.SimuInputForm_AnalogInputAdjust;
            this.lblNumber.Text = Resources.MonitorForm_Number;
            this.lblValue.Text = Resources.MonitorForm_Value;
            this.btnAdjust1.Text = Resources.GainForm_ColumnSetting;
            this.btnAdjust2.Text = Resources.GainForm_ColumnSetting;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // components owns refreshTimer, so disposing it also disposes the timer.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNumber = new DevComponents.DotNetBar.LabelX();
            this.lblValue = new DevComponents.DotNetBar.LabelX();
            this.lblInput1 = new DevComponents.DotNetBar.LabelX();
            this.lblInput2 = new DevComponents.DotNetBar.LabelX();
            this.lblVoltage1 = new DevComponents.DotNetBar.LabelX();
            this.lblVoltage2 = new DevComponents.DotNetBar.LabelX();
            this.btnAdjust1 = new DevComponents.DotNetBar.ButtonX();
            this.btnAdjust2 = new DevComponents.DotNetBar.ButtonX();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(24, 16);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(70, 23);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(100, 16);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(90, 23);
            // 
            // lblInput1
            // 
            this.lblInput1.Location = new System.Drawing.Point(24, 50);
            this.lblInput1.Name = "lblInput1";
            this.lblInput1.Size = new System.Drawing.Size(70, 23);
            this.lblInput1.Text = "1";
            // 
            // lblInput2
            // 
            this.lblInput2.Location = new System.Drawing.Point(24, 84);
            this.lblInput2.Name = "lblInput2";
            this.lblInput2.Size = new System.Drawing.Size(70, 23);
            this.lblInput2.Text = "2";
            // 
            // lblVoltage1
            // 
            this.lblVoltage1.Location = new System.Drawing.Point(100, 50);
            this.lblVoltage1.Name = "lblVoltage1";
            this.lblVoltage1.Size = new System.Drawing.Size(90, 23);
            this.lblVoltage1.Text = "----";
            // 
            // lblVoltage2
            // 
            this.lblVoltage2.Location = new System.Drawing.Point(100, 84);
            this.lblVoltage2.Name = "lblVoltage2";
            this.lblVoltage2.Size = new System.Drawing.Size(90, 23);
            this.lblVoltage2.Text = "----";
            // 
            // btnAdjust1
            // 
            this.btnAdjust1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdjust1.Location = new System.Drawing.Point(200, 50);
            this.btnAdjust1.Name = "btnAdjust1";
            this.btnAdjust1.Size = new System.Drawing.Size(75, 23);
            this.btnAdjust1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdjust1.Tag = 1;
            this.btnAdjust1.Click += new System.EventHandler(this.btnAdjust_Click);
            // 
            // btnAdjust2
            // 
            this.btnAdjust2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAdjust2.Location = new System.Drawing.Point(200, 84);
            this.btnAdjust2.Name = "btnAdjust2";
            this.btnAdjust2.Size = new System.Drawing.Size(75, 23);
            this.btnAdjust2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdjust2.Tag = 2;
            this.btnAdjust2.Click += new System.EventHandler(this.btnAdjust_Click);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // SimuInputForm
            // 
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblInput1);
            this.Controls.Add(this.lblInput2);
            this.Controls.Add(this.lblVoltage1);
            this.Controls.Add(this.lblVoltage2);
            this.Controls.Add(this.btnAdjust1);
            this.Controls.Add(this.btnAdjust2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SimuInputForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SimuInputForm_FormClosed);
            this.Load += new System.EventHandler(this.SimuInputForm_Load);
            this.ResumeLayout(false);
        }

        private void SimuInputForm_Load(object sender, EventArgs e)
        {
            // 在 SimuInputForm_FormClosed 中注销
            USBConnectManager.GetInstance().UsbConnectChange += new USBConnectManager.UsbConnectStatusChangeDelegate(this.UpdateUsbConnectStatus);
            // The immediate read fills the labels at once, rather than leaving "----" until the
            // first 500 ms tick.
            this.RefreshVoltage();
            this.refreshTimer.Enabled = true;
        }

        /// <summary>
        /// 读取两路模拟输入电压，驱动器以 0.01 V 为单位上报 (同 MonitorManager)；读取失败时保留原值
        /// </summary>
        private void RefreshVoltage()
        {
            if (this.voltageDb.Update())
            {
                // Raw values are hundredths of a volt: 1234 is shown as "12.34 V" and -5 as "-0.05
                // V".
                this.lblVoltage1.Text = (this.voltageDb.SimuInputValue1 / 100d).ToString("F2") + " V";
                this.lblVoltage2.Text = (this.voltageDb.SimuInputValue2 / 100d).ToString("F2") + " V";
            }
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            this.RefreshVoltage();
        }

        /// <summary>
        /// 零漂调整：发送按钮对应的通道号，驱动器回复状态 1 表示调整完成 (同编码器清零的状态)
        /// </summary>
        private void btnAdjust_Click(object sender, EventArgs e)
        {
            // Tag holds the boxed int 1 or 2 set in InitializeComponent, so the first button
            // adjusts channel 1 and the second adjusts channel 2.
            this.adjustDb.SerialNumber = Convert.ToByte(((ButtonX)sender).Tag);
            // Success needs both a completed exchange and status 1. If Update fails, Status is not
            // checked and the failure notice is shown.
            if (this.adjustDb.Update() && this.adjustDb.Status == 1)
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.WaveForm_Notice_SetParameterSuccess, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.GainForm_SetParaFaliureReset, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            // The voltages are re-read after adjusting, whatever the outcome, so the labels
            // reflect the driver's state after the attempt.
            this.RefreshVoltage();
        }

        /// <summary>
        /// 连接断开时关闭窗体；事件可能在后台线程上触发
        /// </summary>
        private void UpdateUsbConnectStatus(bool isConnected)
        {
            Action<bool> status = delegate(bool isCnd)
            {
                if (!isCnd)
                {
                    this.Close();
                }
            };
            // BeginInvoke queues the check on the UI thread without blocking the raising thread; a
            // connect event leaves the form open.
            this.BeginInvoke(status, isConnected);
        }

        private void SimuInputForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.refreshTimer.Enabled = false;
            // Removing a freshly created delegate works because delegates with the same target and
            // method compare equal. Without this, the manager would keep calling into the closed
            // form.
            USBConnectManager.GetInstance().UsbConnectChange -= new USBConnectManager.UsbConnectStatusChangeDelegate(this.UpdateUsbConnectStatus);
        }
        #endregion
    }
}
