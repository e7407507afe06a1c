/*
 * Lets the user register the connected drive: it shows the drive's serial number and remaining
 * time and takes a code typed as four groups of four hex digits. Register turns the 16 digits into
 * values 0 to 15, reorders their 64 bits with MyDes, hands the result to
 * Kernel.Instance.RegisrerManagement.Register and reloads the shown info. The TextChanged handlers
 * uppercase each box, drop a non-hex last character, cap it at four digits and move focus on. The
 * form follows USBConnectManager's change event from Load to FormClosed and closes itself on a
 * disconnect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServoDriverRS232
{
    public class RegisterForm : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components;

        private DevComponents.DotNetBar.LabelX labelX19;
        /// <summary>
        /// First of four code boxes; buttonRegister_Click joins them in order 1 to 4.
        /// </summary>
        private System.Windows.Forms.TextBox txtBoxRegNum1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.TextBox textBoxSn;
        private DevComponents.DotNetBar.LabelX labelX4;
        /// <summary>
        /// Read-only; filled from LeftTime on Load and after a successful registration.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxLeftTime;

        private System.Windows.Forms.TextBox txtBoxRegNum2;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.TextBox txtBoxRegNum3;
        private System.Windows.Forms.TextBox txtBoxRegNum4;
        private System.Windows.Forms.Button buttonRegister;
        /// <summary>
        /// 释放所有正在使用的资源。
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterForm));
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.txtBoxRegNum1 = new System.Windows.Forms.TextBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxSn = new System.Windows.Forms.TextBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxLeftTime = new System.Windows.Forms.TextBox();
            this.txtBoxRegNum2 = new System.Windows.Forms.TextBox();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.txtBoxRegNum3 = new System.Windows.Forms.TextBox();
            this.txtBoxRegNum4 = new System.Windows.Forms.TextBox();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelX19
            // 
            // 
            // 
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX19.Location = new System.Drawing.Point(8, 122);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(101, 25);
            this.labelX19.TabIndex = 54;
            this.labelX19.Text = "注册码";
            this.labelX19.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtBoxRegNum1
            // 
            this.txtBoxRegNum1.Location = new System.Drawing.Point(121, 122);
            this.txtBoxRegNum1.Name = "txtBoxRegNum1";
            this.txtBoxRegNum1.Size = new System.Drawing.Size(43, 21);
            this.txtBoxRegNum1.TabIndex = 51;
            this.txtBoxRegNum1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBoxRegNum1.TextChanged += new System.EventHandler(this.txtBoxRegNum1_TextChanged);
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX1.Location = new System.Drawing.Point(165, 122);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(10, 25);
            this.labelX1.TabIndex = 55;
            this.labelX1.Text = "-";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX2.Location = new System.Drawing.Point(8, 28);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(101, 25);
            this.labelX2.TabIndex = 56;
            this.labelX2.Text = "序列号";
            this.labelX2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxSn
            // 
            this.textBoxSn.Location = new System.Drawing.Point(121, 28);
            this.textBoxSn.Name = "textBoxSn";
            this.textBoxSn.ReadOnly = true;
            this.textBoxSn.Size = new System.Drawing.Size(201, 21);
            this.textBoxSn.TabIndex = 58;
            this.textBoxSn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX4.Location = new System.Drawing.Point(8, 71);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(101, 25);
            this.labelX4.TabIndex = 60;
            this.labelX4.Text = "剩余时间";
            this.labelX4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // textBoxLeftTime
            // 
            this.textBoxLeftTime.Location = new System.Drawing.Point(121, 73);
            this.textBoxLeftTime.Name = "textBoxLeftTime";
            this.textBoxLeftTime.ReadOnly = true;
            this.textBoxLeftTime.Size = new System.Drawing.Size(201, 21);
            this.textBoxLeftTime.TabIndex = 62;
            this.textBoxLeftTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtBoxRegNum2
            // 
            this.txtBoxRegNum2.Location = new System.Drawing.Point(173, 122);
            this.txtBoxRegNum2.Name = "txtBoxRegNum2";
            this.txtBoxRegNum2.Size = new System.Drawing.Size(43, 21);
            this.txtBoxRegNum2.TabIndex = 63;
            this.txtBoxRegNum2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBoxRegNum2.TextChanged += new System.EventHandler(this.txtBoxRegNum2_TextChanged);
            // 
            // labelX5
            // 
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX5.Location = new System.Drawing.Point(217, 121);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(10, 25);
            this.labelX5.TabIndex = 64;
            this.labelX5.Text = "-";
            this.labelX5.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // labelX6
            // 
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelX6.Location = new System.Drawing.Point(270, 121);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(10, 25);
            this.labelX6.TabIndex = 66;
            this.labelX6.Text = "-";
            this.labelX6.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtBoxRegNum3
            // 
            this.txtBoxRegNum3.Location = new System.Drawing.Point(226, 122);
            this.txtBoxRegNum3.Name = "txtBoxRegNum3";
            this.txtBoxRegNum3.Size = new System.Drawing.Size(43, 21);
            this.txtBoxRegNum3.TabIndex = 65;
            this.txtBoxRegNum3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBoxRegNum3.TextChanged += new System.EventHandler(this.txtBoxRegNum3_TextChanged);
            // 
            // txtBoxRegNum4
            // 
            this.txtBoxRegNum4.Location = new System.Drawing.Point(279, 122);
            this.txtBoxRegNum4.Name = "txtBoxRegNum4";
            this.txtBoxRegNum4.Size = new System.Drawing.Size(43, 21);
            this.txtBoxRegNum4.TabIndex = 67;
            this.txtBoxRegNum4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBoxRegNum4.TextChanged += new System.EventHandler(this.txtBoxRegNum4_TextChanged);
            // 
            // buttonRegister
            // 
            this.buttonRegister.Location = new System.Drawing.Point(139, 174);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(114, 35);
            this.buttonRegister.TabIndex = 68;
            this.buttonRegister.Text = "注  册";
            this.buttonRegister.UseVisualStyleBackColor = true;
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // RegisterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 235);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.txtBoxRegNum4);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.txtBoxRegNum3);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.txtBoxRegNum2);
            this.Controls.Add(this.textBoxLeftTime);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.textBoxSn);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX19);
            this.Controls.Add(this.txtBoxRegNum1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "驱动器注册";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RegisterForm_FormClosed);
            this.Load += new System.EventHandler(this.RegisterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public RegisterForm()
        {
            // Must run before the resource texts are set, because the labels and the button only
            // exist once it has created them.
            this.InitializeComponent();
            this.labelX19.Text = Properties.Resources.RegisterForm_RegCode;
            this.labelX2.Text = Properties.Resources.RegisterForm_SerialNumber;
            this.labelX4.Text = Properties.Resources.RegisterForm_TimeRemain;
            this.buttonRegister.Text = Properties.Resources.RegisterForm_Register;
            this.Text = Properties.Resources.RegisterForm_DriverReg;
        }

        private void RegisterForm_Load(object sender, EventArgs e)
        {
            // Paired with the removal in RegisterForm_FormClosed; without it the shared manager
            // would keep calling into this form after it closes.
            USBConnectManager.GetInstance().UsbConnectChange += new USBConnectManager.UsbConnectStatusChangeDelegate(UpdateUsbConnectStatus);
            // The boxes are filled only when GetDriverRegInfo returns true; otherwise they stay
            // empty.
            if (Kernel.Instance.RegisrerManagement.GetDriverRegInfo())
            {
                this.textBoxSn.Text = Kernel.Instance.RegisrerManagement.DriverSn;
                // A LeftTime of 65535 shows the RegisterForm_PerPetual text; any other value shows
                // as a number followed by RegisterForm_Hour, e.g. 120 becomes "120" plus that
                // suffix.
                if (Kernel.Instance.RegisrerManagement.LeftTime == 65535)
                {
                    this.textBoxLeftTime.Text = Properties.Resources.RegisterForm_PerPetual;
                }
                else
                {
                    this.textBoxLeftTime.Text = Kernel.Instance.RegisrerManagement.LeftTime.ToString() + Properties.Resources.RegisterForm_Hour;
                }
            }
        }

        private void txtBoxRegNum1_TextChanged(object sender, EventArgs e)
        {
            // Uppercasing first lets 'a' to 'f' pass the check below as 'A' to 'F'. Each
            // assignment that changes Text raises TextChanged again, so the handler re-enters on
            // the corrected text.
            this.txtBoxRegNum1.Text = this.txtBoxRegNum1.Text.ToUpper();
            char[] str = this.txtBoxRegNum1.Text.ToCharArray();
            if (str.Length > 0)
            {
                // Checks only the last character, the one just typed in normal entry: anything
                // below '0', between '9' and 'A', or above 'F' is removed, so a typed 'g'
                // (uppercased to 'G') is dropped. Earlier characters are not rechecked here;
                // buttonRegister_Click checks them all.
                if ((str[str.Length - 1] < '0') || ((str[str.Length - 1] < 'A') && (str[str.Length - 1] > '9')) || (str[str.Length - 1] > 'F'))
                {
                    this.txtBoxRegNum1.Text = this.txtBoxRegNum1.Text.Substring(0, str.Length - 1);
                }
            }

            // Keeps at most four characters, e.g. a pasted "12345" becomes "1234".
            if (this.txtBoxRegNum1.Text.Length > 4)
            {
                this.txtBoxRegNum1.Text = this.txtBoxRegNum1.Text.Substring(0, 4);
            }

            // A full group moves focus to the next box and selects its text, so the next digit
            // typed replaces it.
            if (this.txtBoxRegNum1.Text.Length == 4)
            {
                this.txtBoxRegNum2.Focus();
                this.txtBoxRegNum2.SelectionStart = 0;
                this.txtBoxRegNum2.SelectionLength = this.txtBoxRegNum2.Text.Length;
            }

            // Puts the caret after the last character, since replacing Text moves it to the start.
            this.txtBoxRegNum1.SelectionStart = this.txtBoxRegNum1.Text.Length;
        }

        /// <summary>
        /// Same rules as box 1, moving on to box 3 when full.
        /// </summary>
        private void txtBoxRegNum2_TextChanged(object sender, EventArgs e)
        {
            this.txtBoxRegNum2.Text = this.txtBoxRegNum2.Text.ToUpper();
            char[] str = this.txtBoxRegNum2.Text.ToCharArray();
            if (str.Length > 0)
            {
                if ((str[str.Length - 1] < '0') || ((str[str.Length - 1] < 'A') && (str[str.Length - 1] > '9')) || (str[str.Length - 1] > 'F'))
                {
                    this.txtBoxRegNum2.Text = this.txtBoxRegNum2.Text.Substring(0, str.Length - 1);
                }
            }

            if (this.txtBoxRegNum2.Text.Length > 4)
            {
                this.txtBoxRegNum2.Text = this.txtBoxRegNum2.Text.Substring(0, 4);
            }

            if (this.txtBoxRegNum2.Text.Length == 4)
            {
                this.txtBoxRegNum3.Focus();
                this.txtBoxRegNum3.SelectionStart = 0;
                this.txtBoxRegNum3.SelectionLength = this.txtBoxRegNum3.Text.Length;
            }

            this.txtBoxRegNum2.SelectionStart = this.txtBoxRegNum2.Text.Length;
        }

        /// <summary>
        /// Same rules as box 1, moving on to box 4 when full.
        /// </summary>
        private void txtBoxRegNum3_TextChanged(object sender, EventArgs e)
        {
            this.txtBoxRegNum3.Text = this.txtBoxRegNum3.Text.ToUpper();
            char[] str = this.txtBoxRegNum3.Text.ToCharArray();
            if (str.Length > 0)
            {
                if ((str[str.Length - 1] < '0') || ((str[str.Length - 1] < 'A') && (str[str.Length - 1] > '9')) || (str[str.Length - 1] > 'F'))
                {
                    this.txtBoxRegNum3.Text = this.txtBoxRegNum3.Text.Substring(0, str.Length - 1);
                }
            }

            if (this.txtBoxRegNum3.Text.Length > 4)
            {
                this.txtBoxRegNum3.Text = this.txtBoxRegNum3.Text.Substring(0, 4);
            }

            if (this.txtBoxRegNum3.Text.Length == 4)
            {
                this.txtBoxRegNum4.Focus();
                this.txtBoxRegNum4.Focus();
                this.txtBoxRegNum4.SelectionStart = 0;
                this.txtBoxRegNum4.SelectionLength = this.txtBoxRegNum4.Text.Length;
            }

            this.txtBoxRegNum3.SelectionStart = this.txtBoxRegNum3.Text.Length;
        }

        /// <summary>
        /// Same filtering as the other boxes, but as the last group it moves focus nowhere.
        /// </summary>
        private void txtBoxRegNum4_TextChanged(object sender, EventArgs e)
        {
            this.txtBoxRegNum4.Text = this.txtBoxRegNum4.Text.ToUpper();
            char[] str = this.txtBoxRegNum4.Text.ToCharArray();
            if (str.Length > 0)
            {
                if ((str[str.Length - 1] < '0') || ((str[str.Length - 1] < 'A') && (str[str.Length - 1] > '9')) || (str[str.Length - 1] > 'F'))
                {
                    this.txtBoxRegNum4.Text = this.txtBoxRegNum4.Text.Substring(0, str.Length - 1);
                }
            }

            if (this.txtBoxRegNum4.Text.Length > 4)
            {
                this.txtBoxRegNum4.Text = this.txtBoxRegNum4.Text.Substring(0, 4);
            }
            this.txtBoxRegNum4.SelectionStart = this.txtBoxRegNum4.Text.Length;
        }

        //逆初始置换表，64位二进制数组的位置换
        public static byte[] IP_1_Table = new byte[] { 39,7,47,15,55,23,63,31,38,6,46,14,54,22,62,30,37,5,45,13,53,21,61,29,36,4,44,12,52,20,60,28,35,3,43,11,51,19,59,27,34,2,42,10,50,18,58,26,33,1,41,9,49,17,57,25,32,0,40,8,48,16,56,24};		

        /// <summary>
        /// DES_IP_I_Transform 逆初始置换
        /// </summary>
        /// <param name="InBitArry">已解密</param>
        /// <param name="OutBitArry">IP置换结果</param>
        /// <returns>返回值</returns>
        public static int DES_IP_I_Transform(byte[] InBitArry, byte[] OutBitArry)
        {
            // Output bit i is taken from input bit IP_1_Table[i], so both arrays need at least 64
            // entries; the returned 0 carries no information.
            for (int i = 0; i < 64; i++)
            {
                OutBitArry[i] = InBitArry[IP_1_Table[i]];
            }
            return 0;
        }

        /// <summary>
        /// 将1个字节的低4位转化为二进制数组
        /// </summary>
        /// <param name="Data">数据</param>
        /// <param name="DataNum">数据编号</param>
        /// <param name="BitArry">二进制数组</param>
        /// <returns>正常</returns>
        public static int ByteToBit(byte Data, int DataNum, byte[] BitArry)
        {
            // Writes only the low four bits of Data, least significant first, into
            // BitArry[DataNum*4] to BitArry[DataNum*4+3]. Example: Data 0x0B with DataNum 2 sets
            // BitArry[8..11] to 1, 1, 0, 1.
            int j;
            j = DataNum * 4;
            for (int i = 0; i < 4; i++)
            {
                BitArry[j] = (byte)((Data >> i) & 0x01);
                j++;
            }
            return 0;
        }

        /// <summary>
        /// 将二进制数组中的4位转化为1个字节
        /// </summary>
        /// <param name="DataNum">数据编号</param>
        /// <param name="BitArry">二进制数组</param>
        /// <returns>结果</returns>
        public static byte BitToByte(int DataNum, byte[] BitArry)
        {
            // Reverses ByteToBit: BitArry[DataNum*4] becomes bit 0, so bits 1, 1, 0, 1 give 1 + 2
            // + 8 = 11. Entries above 1 would spill into higher bits.
            byte Data = 0;
            int j;
            j = DataNum * 4;
            for (int i = 0; i < 4; i++)
            {
                Data |= (byte)(BitArry[j] << i);
                j++;
            }
            return Data;
        }

        /// <summary>
        /// 加密过程
        /// </summary>
        /// <param name="InArry">明文</param>
        /// <param name="OutArry">密文</param>
        public static void MyDes(byte[] InArry, byte[] OutArry)
        {
            // Splits 16 four-bit values into 64 bits, reorders them with DES_IP_I_Transform and
            // packs them back, so OutArry gets 16 values of 0 to 15. Both arrays need at least 16
            // entries.
            byte[] temp = new byte[64];
            byte[] temp1 = new byte[64];

            //明文到temp数组拆分
            for (int i = 0; i < 64; i++)
            {
                temp[i] = 0;
            }

            for (int i = 0; i < 16; i++)
            {
                ByteToBit(InArry[i], i, temp);
            }

            //加密初置数组
            DES_IP_I_Transform(temp, temp1);

            //组装加密结果
            for (int i = 0; i < 16; i++)
            {
                OutArry[i] = BitToByte(i, temp1);
            }

            return;
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            string filestr = this.txtBoxRegNum1.Text + this.txtBoxRegNum2.Text + this.txtBoxRegNum3.Text + this.txtBoxRegNum4.Text;
            bool isRight = true;

            // Encoding.ASCII turns any non-ASCII character into '?', which the loop below rejects.
            byte[] RegNum = System.Text.Encoding.ASCII.GetBytes(filestr);
            int i = 0;
            for(i=0;i<RegNum.Length;i++)
            {
                // Maps each digit in place: '0' to '9' (48 to 57) minus 48 gives 0 to 9, 'A' to
                // 'F' (65 to 70) minus 55 gives 10 to 15, so "1A" becomes 1, 10.
                if((RegNum[i]>=48)&&(RegNum[i]<=57))
                {
                    RegNum[i] = (byte)(RegNum[i] - 48);
                    continue;
                }
                else if((RegNum[i]>=65)&&(RegNum[i]<=70))
                {
                    RegNum[i] = (byte)(RegNum[i] - 55);
                    continue;
                }
                else
                {
                    // The first character outside 0-9 and A-F stops the loop; the half-converted
                    // RegNum is not used on this path.
                    isRight = false;
                    break;
                }
            }

            // Requires exactly 16 digits, e.g. a last box holding three digits gives 15 and the
            // license error.
            if(RegNum.Length != 16)
            {
                isRight = false;
            }

            if (!isRight)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(this,Properties.Resources.RegisterForm_LicenseErr,Properties.Resources.CommonNoticeTitle,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                byte[] final = new byte[16];
                MyDes(RegNum,final);

                // On failure only the message is shown; the displayed serial number and time stay
                // as they were.
                if (!Kernel.Instance.RegisrerManagement.Register(final))
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, Properties.Resources.RegisterForm_RegFailed, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // Repeats the Load-time refresh; the completion message below appears whether or
                // not this read succeeds.
                if (Kernel.Instance.RegisrerManagement.GetDriverRegInfo())
                {
                    this.textBoxSn.Text = Kernel.Instance.RegisrerManagement.DriverSn;
                    if (Kernel.Instance.RegisrerManagement.LeftTime == 65535)
                    {
                        this.textBoxLeftTime.Text = Properties.Resources.RegisterForm_PerPetual;
                    }
                    else
                    {
                        this.textBoxLeftTime.Text = Kernel.Instance.RegisrerManagement.LeftTime.ToString() + Properties.Resources.RegisterForm_Hour;
                    }
                }
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Properties.Resources.RegisterForm_RegComplete, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// BeginInvoke queues the check onto the form's UI thread, so the event may be raised from
        /// another thread; a disconnect closes the form, a connect does nothing.
        /// </summary>
        void UpdateUsbConnectStatus(bool isConnected)
        {
            Action<bool> status = delegate(bool isCnd)
            {
                if (!isCnd)
                {
                    this.Close();
                }
            };
            this.BeginInvoke(status, isConnected);
        }

        private void RegisterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate instance still removes the handler, because delegates compare equal
            // by target and method.
            USBConnectManager.GetInstance().UsbConnectChange -= new USBConnectManager.UsbConnectStatusChangeDelegate(this.UpdateUsbConnectStatus);
        }
    }
}
