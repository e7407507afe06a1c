/*
 * A window for reading and writing one drive parameter by hexadecimal address, where the user
 * picks whether the raw value is treated as signed or unsigned 16- or 32-bit. A static field holds
 * the shared form: GetInstance creates it on demand, and the FormClosing handler clears it so the
 * next call builds a new one. The read and write handlers parse the address as hex, turn the
 * checked radio button into a type code from 0 to 3 through GetParameterType, and pass both to
 * Kernel.Instance.ParameterManager. Leaving the address box checks that it holds only hex digits
 * and left-pads it with zeros to eight.
 */
using DevComponents.DotNetBar;
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
 

namespace ServoDriverRS232
{
    /// <summary>
    /// 参数测试界面
    /// </summary>
    public partial class TestParameter : Office2007Form
    {
        #region 私有变量

        /// <summary>
        /// 实例
        /// </summary>
        private static TestParameter Instance;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public TestParameter()
        {
            // Captions are set after InitializeComponent so the localized resource strings replace
            // the fixed text the designer assigned.
            InitializeComponent();
            //缺省显示
            this.labelX1.Text = Properties.Resources.TestParameter_Address+":";
            this.labelX2.Text = Properties.Resources.TestParameter_Value+":";
            this.btnReadValue.Text = Properties.Resources.TestParameter_Read;
            this.btnWriteValue.Text = Properties.Resources.TestParameter_Write;
            this.Text = Properties.Resources.TestParameter_ParameterTesting;
        }

        /// <summary>
        /// 获取一个实例
        /// </summary>
        /// <returns></returns>
        public static TestParameter GetInstance()
        {
            // Instance is reset to null in TestParameter_FormClosing, so after the form closes the
            // next call constructs a new form rather than returning the closed one.
            if (Instance == null)
            {
                Instance = new TestParameter();
            }
            return Instance;
        }

        #region 结果信息返回
        /// <summary>
        /// 读取值按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadValue_Click(object sender, EventArgs e)
        {
            int value = 0;

            int addr = 0;
            // AllowHexSpecifier reads the text as hex with no "0x" prefix; for example "0000001A"
            // gives 26 and "FFFFFFFF" gives -1, while empty text or more than eight significant
            // digits fails.
            if (!int.TryParse(this.txtAddress.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out addr))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Properties.Resources.TestParameter_AddressError + @"!", Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtAddress.Focus();
                return;
            }
            int type = GetParameterType();
            // If the read fails the message is shown and execution still continues to the
            // conversion below, which formats value as the call left it.
            if (!Kernel.Instance.ParameterManager.ParameterReadByAddr(type, addr, ref value))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Properties.Resources.TestParameter_DataReadFailed, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            //数据类型转换
            if (type == 0)
            {
                // Each cast keeps the bits the type needs and reinterprets them; for example a
                // value of 65535 shows as -1 for type 0 and 65535 for type 1, and -1 shows as
                // 4294967295 for type 3.
                short x = (short)value;
                this.txtValue.Text = x.ToString();
            }
            else if (type == 1)
            {
                ushort x = (ushort)value;
                this.txtValue.Text = x.ToString();
            }
            else if (type == 2)
            {
                int x = value;
                this.txtValue.Text = x.ToString();
            }
            else if (type == 3)
            {
                uint x = (uint)value;
                this.txtValue.Text = x.ToString();
            }
            else
            {
                this.txtValue.Text = null;
            }
        }

        /// <summary>
        /// 发送值按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWriteValue_Click(object sender, EventArgs e)
        {
            // Both boxes must be non-empty before any parsing is attempted.
            if (string.IsNullOrEmpty(this.txtAddress.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this,Properties.Resources.TestParameter_FillAddress+@"!", Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtAddress.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtValue.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Properties.Resources.TestParameter_FillAddress + @"!", Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtValue.Focus();
                return;
            }
            int addr=0;
            int value=0;
            try
            {
                // The value is parsed as a decimal signed int whatever type is selected, so text
                // above 2147483647 is rejected here even with Uint32 checked.
                value = int.Parse(this.txtValue.Text);
            }
            catch
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Properties.Resources.TestParameter_IntegerValue + @"!", Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtValue.Focus();
                return;
            }
            try
            {
                // The address is parsed after the value, so a bad value is reported first; the hex
                // rules match the read path.
                addr = int.Parse(this.txtAddress.Text, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            catch
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Properties.Resources.TestParameter_AddressError + @"!", Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.txtAddress.Focus();
                return;
            }
            int type = GetParameterType();
            // The value goes through unchanged as an int, and the type code tells the parameter
            // manager how to treat it.
            if (!Kernel.Instance.ParameterManager.ParameterWriteByAddr(type, addr, value))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Properties.Resources.TestParameter_DataWrittenFailure, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 选择数据类型
        /// </summary>
        /// <returns></returns>
        private int GetParameterType()
        {
            // Buttons are tested in the order Int16, Uint16, Int32, Uint32, giving codes 0 to 3;
            // with none checked the result falls back to 0.
            int type = 0;
            if(this.radioBtnInt16.Checked)
            {
                type = 0;
            }else if(this.radioBtnUint16.Checked)
            {
                type = 1;
            }else if(this.radioBtnInt32.Checked)
            {
                type = 2;
            }else if(this.radioBtnUint32.Checked)
            {
                type = 3;
            }
            else
            {
                type = 0;
            }
            return type;
        }
        #endregion

        #region 界面操作
        /// <summary>
        /// 地址的正则表达检验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtAddress_Leave(object sender, EventArgs e)
        {
            if(string.IsNullOrEmpty(this.txtAddress.Text))
            {
                return;
            }
            // The pattern accepts only hex digits: no prefix, sign or spaces, so "0x1A" or " 1A"
            // is refused.
            string RegexStr = @"^[0-9A-Fa-f]+$";
            Regex re = new Regex(RegexStr);
            if (!re.IsMatch(this.txtAddress.Text))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this,Properties.Resources.TestParameter_AddrFormatUncorrect, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // On a bad format focus returns to the box and the text is left as typed.
                this.txtAddress.Focus();
            }else
            {
                //地址不够8位，前面补0
                if(this.txtAddress.Text.Length<8)
                {
                    // The loop prepends one "0" per missing digit, so "1A" becomes "0000001A";
                    // text of eight or more characters is left as it is.
                    string temp="";
                    for(int i=0;i<(8-this.txtAddress.Text.Length);i++)
                    {
                        temp+="0";
                    }
                    temp+=this.txtAddress.Text;
                    this.txtAddress.Text=temp;
                }
            }
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestParameter_Load(object sender, EventArgs e)
        {
            // Int16 is selected by default each time the form loads, so GetParameterType starts at
            // type 0.
            this.radioBtnInt16.Checked = true;
            this.radioBtnUint16.Checked = false;
            this.radioBtnInt32.Checked = false;
            this.radioBtnUint32.Checked = false;
        }

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the shared field lets GetInstance build a fresh form the next time it is
            // called.
            Instance = null;
        }


        #endregion

    }
}
