/*
 * Reads and writes a servo axis address shown as two decimal digits. On load it reads the current
 * address, shows it in the title and splits it into tens and units spinners; the set button
 * recombines them, rejects anything above 31, writes it and reports the outcome in a message box.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 轴地址设定界面
    /// </summary>
    public partial class AxisAddressForm : Office2007Form
    {
        public AxisAddressForm()
        {
            InitializeComponent();
            lblMessage.Text = Resources.AxixAddressForm_NoticeMessage;
            Text = Resources.AxisAddressForm_AxisAddressSetting;
            btnSeting.Text = Resources.GainForm_ColumnSetting;
            label1.Text = Resources.AxisAddressForm_AxisAddress+":";
        }

        // 写入设定
        private void btnSeting_Click(object sender, EventArgs e)
        {
            // The tens spinner allows 0 to 3 and the units 0 to 9, so 3 and 5 give 35, which the
            // spinners accept but the check below rejects.
            int i = Convert.ToInt32(num1.Value * 10 + num2.Value);

            if (i < 0 || i > 31)
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.GainForm_ValueBeyondRequire + "0~31", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            bool success = AxisAddressManager.SetAxisAddress(i);

            if (success)
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.AxisAddressForm_ValueSetSuccess, Resources.CommonNoticeTitle, MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
            }
            else
            {//设定失败
                MessBoxPCRForm.MessageBoxExShow(Resources.GainForm_SetParaFaliureReset, Resources.CommonNoticeTitle, MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk);
            }
        }

        private void AxisAddressForm_Load(object sender, EventArgs e)
        {
            int axisAddress = AxisAddressManager.ReadAxisAddress();
            this.Text = Resources.AxisAddressForm_AxisAddressSetting+" AXIS # " + axisAddress;
            // Splits 27 into 2 and 7; a read value outside 0 to 39 falls outside the spinners'
            // ranges.
            num1.Value = axisAddress / 10;
            num2.Value = axisAddress % 10;
        }
    }
}
