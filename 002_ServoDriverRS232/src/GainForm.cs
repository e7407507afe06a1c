using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 增益调整：负载特性参数的设定值与驱动器推测值、刚性对应的速度环增益、陷波滤波器、振动频率；
    /// 修改的设定值写入驱动器后重新读回
    /// </summary>
    public class GainForm : Office2007Form
    {
        #region Define Control
        private DataGridViewX dgvGain;
        private DataGridViewX dgvFilter;
        private LabelX lblRigidity;
        private ComboBoxEx cmbRigidity;
        private LabelX lblSpeedRate;
        private LabelX lblVibFrequency;
        private ButtonX btnReceive;
        private ButtonX btnSetting;
        #endregion

        #region Define Field
        /// <summary>
        /// 增益参数管理 (构造时读取 GainParameter.xlsx)
        /// </summary>
        private readonly GainManager gainManager;
        #endregion

        #region Define Function
        public GainForm()
        {
            this.InitializeComponent();
            this.gainManager = new GainManager();
            this.Text = Resources.MainForm_Gain;
            this.lblRigidity.Text = Resources.GainForm_Rigidity;
            this.btnReceive.Text = Resources.GainForm_Receive;
            this.btnSetting.Text = Resources.GainForm_ColumnSetting;
            this.dgvGain.Columns.Add("colName", Resources.ParameterForm_ParaName);
            this.dgvGain.Columns.Add("colSetting", Resources.GainForm_ColumnSetting);
            this.dgvGain.Columns.Add("colPush", Resources.GainForm_PushValue);
            this.dgvGain.Columns.Add("colRange", Resources.GainForm_Range);
            this.dgvGain.Columns.Add("colUnit", Resources.GainForm_Unit);
            foreach (DataGridViewColumn column in this.dgvGain.Columns)
            {
                // 只有设定值可以编辑
                column.ReadOnly = column.Name != "colSetting";
            }
            this.dgvFilter.Columns.Add("colNumber", Resources.ConfirmWriteEEPROMForm_No);
            this.dgvFilter.Columns.Add("colFrequency", Resources.GainForm_Frequency);
            this.dgvFilter.Columns.Add("colWidth", Resources.GainForm_Width);
            this.dgvFilter.Columns.Add("colDepth", Resources.GainForm_Depth);
            this.dgvFilter.Columns["colNumber"].ReadOnly = true;
            foreach (BaseParamSetting setting in this.gainManager.GainMetaData.ListBaseParamSetting)
            {
                this.cmbRigidity.Items.Add(setting.Rigidity);
            }
        }

        private void InitializeComponent()
        {
            this.dgvGain = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgvFilter = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lblRigidity = new DevComponents.DotNetBar.LabelX();
            this.cmbRigidity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblSpeedRate = new DevComponents.DotNetBar.LabelX();
            this.lblVibFrequency = new DevComponents.DotNetBar.LabelX();
            this.btnReceive = new DevComponents.DotNetBar.ButtonX();
            this.btnSetting = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // dgvGain
            // 
            this.dgvGain.AllowUserToAddRows = false;
            this.dgvGain.AllowUserToDeleteRows = false;
            this.dgvGain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGain.Location = new System.Drawing.Point(8, 8);
            this.dgvGain.Name = "dgvGain";
            this.dgvGain.RowHeadersVisible = false;
            this.dgvGain.Size = new System.Drawing.Size(624, 160);
            // 
            // lblRigidity
            // 
            this.lblRigidity.Location = new System.Drawing.Point(8, 178);
            this.lblRigidity.Name = "lblRigidity";
            this.lblRigidity.Size = new System.Drawing.Size(80, 23);
            // 
            // cmbRigidity
            // 
            this.cmbRigidity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRigidity.Location = new System.Drawing.Point(90, 178);
            this.cmbRigidity.Name = "cmbRigidity";
            this.cmbRigidity.Size = new System.Drawing.Size(80, 22);
            this.cmbRigidity.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cmbRigidity.SelectedIndexChanged += new System.EventHandler(this.cmbRigidity_SelectedIndexChanged);
            // 
            // lblSpeedRate
            // 
            this.lblSpeedRate.Location = new System.Drawing.Point(180, 178);
            this.lblSpeedRate.Name = "lblSpeedRate";
            this.lblSpeedRate.Size = new System.Drawing.Size(140, 23);
            // 
            // lblVibFrequency
            // 
            this.lblVibFrequency.Location = new System.Drawing.Point(340, 178);
            this.lblVibFrequency.Name = "lblVibFrequency";
            this.lblVibFrequency.Size = new System.Drawing.Size(292, 23);
            // 
            // dgvFilter
            // 
            this.dgvFilter.AllowUserToAddRows = false;
            this.dgvFilter.AllowUserToDeleteRows = false;
            this.dgvFilter.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFilter.Location = new System.Drawing.Point(8, 210);
            this.dgvFilter.Name = "dgvFilter";
            this.dgvFilter.RowHeadersVisible = false;
            this.dgvFilter.Size = new System.Drawing.Size(624, 130);
            // 
            // btnReceive
            // 
            this.btnReceive.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReceive.Location = new System.Drawing.Point(452, 350);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Size = new System.Drawing.Size(85, 25);
            this.btnReceive.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSetting.Location = new System.Drawing.Point(547, 350);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(85, 25);
            this.btnSetting.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // GainForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 385);
            this.Controls.Add(this.dgvGain);
            this.Controls.Add(this.lblRigidity);
            this.Controls.Add(this.cmbRigidity);
            this.Controls.Add(this.lblSpeedRate);
            this.Controls.Add(this.lblVibFrequency);
            this.Controls.Add(this.dgvFilter);
            this.Controls.Add(this.btnReceive);
            this.Controls.Add(this.btnSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GainForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GainForm_FormClosed);
            this.Load += new System.EventHandler(this.GainForm_Load);
            this.ResumeLayout(false);
        }

        private void GainForm_Load(object sender, EventArgs e)
        {
            // 在 FormClosed 中取消订阅
            USBConnectManager.GetInstance().UsbConnectChange += this.UpdateUsbConnectStatus;
            if (this.cmbRigidity.Items.Count > 0)
            {
                this.cmbRigidity.SelectedIndex = 0;
            }
            this.ReceiveGain();
        }

        private void GainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            USBConnectManager.GetInstance().UsbConnectChange -= this.UpdateUsbConnectStatus;
        }

        /// <summary>
        /// 从驱动器读取负载特性参数、陷波滤波器和振动频率并显示
        /// </summary>
        private void ReceiveGain()
        {
            if (!this.gainManager.ReadGainCharacter())
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.TestParameter_DataReadFailed, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.dgvGain.Rows.Clear();
            foreach (GainCharacter gain in this.gainManager.GainMetaData.ListGainCharacter)
            {
                ParameterEntry entry = this.FindEntry(gain);
                int index = this.dgvGain.Rows.Add(gain.LoadCharacter, gain.SettingValue, gain.PushValue, entry == null ? "" : entry.Range, gain.Unit);
                this.dgvGain.Rows[index].Tag = gain;
            }
            this.dgvFilter.Rows.Clear();
            foreach (FilterSetting filter in this.gainManager.FilterData)
            {
                filter.Receive();
                this.dgvFilter.Rows.Add(filter.Number, filter.Frequency, filter.Width, filter.Depth);
            }
            int frequency;
            this.gainManager.ReadVibFrequency(out frequency);
            this.lblVibFrequency.Text = Resources.GainForm_VibFrequency + ": " + frequency + " Hz";
        }

        /// <summary>
        /// 负载特性对应的驱动器参数
        /// </summary>
        private ParameterEntry FindEntry(GainCharacter gain)
        {
            return Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries
                .FirstOrDefault(pe => pe.Assortment == gain.Assortment && pe.No == gain.No);
        }

        private void btnReceive_Click(object sender, EventArgs e)
        {
            this.ReceiveGain();
        }

        /// <summary>
        /// 滤波器一行的频率、宽度、深度；不是整数或修改的值超出参数范围时提示并返回 null
        /// </summary>
        private int[] ReadFilterRow(int index)
        {
            FilterSetting filter = this.gainManager.FilterData[index];
            ParameterEntry[] entries = { filter.FrequencyParam, filter.WidthParam, filter.DepthParam };
            int[] values = new int[entries.Length];
            for (int i = 0; i < entries.Length; i++)
            {
                string name = filter.Number + " " + this.dgvFilter.Columns[i + 1].HeaderText;
                if (!int.TryParse(Convert.ToString(this.dgvFilter.Rows[index].Cells[i + 1].Value), out values[i]))
                {
                    MessBoxPCRForm.MessageBoxExShow(name + ": " + Resources.TestParameter_IntegerValue, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                if (values[i] != entries[i].Value && (values[i] < entries[i].Min || values[i] > entries[i].Max))
                {
                    MessBoxPCRForm.MessageBoxExShow(name + ": " + Resources.GainForm_ValueBeyondRequire + entries[i].Range, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
            }
            return values;
        }

        /// <summary>
        /// 把修改过的设定值和滤波器检查范围后写入驱动器，然后重新读回；滤波器的值有误时什么都不写
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            this.dgvGain.EndEdit();
            this.dgvFilter.EndEdit();
            List<int[]> filterValues = new List<int[]>();
            for (int index = 0; index < this.dgvFilter.Rows.Count; index++)
            {
                int[] values = this.ReadFilterRow(index);
                if (values == null)
                {
                    return;
                }
                filterValues.Add(values);
            }
            foreach (DataGridViewRow row in this.dgvGain.Rows)
            {
                GainCharacter gain = (GainCharacter)row.Tag;
                ParameterEntry entry = this.FindEntry(gain);
                int value;
                if (!int.TryParse(Convert.ToString(row.Cells["colSetting"].Value), out value))
                {
                    MessBoxPCRForm.MessageBoxExShow(gain.LoadCharacter + ": " + Resources.TestParameter_IntegerValue, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (entry == null || value == gain.SettingValue)
                {
                    continue;
                }
                if (value < entry.Min || value > entry.Max)
                {
                    MessBoxPCRForm.MessageBoxExShow(gain.LoadCharacter + ": " + Resources.GainForm_ValueBeyondRequire + entry.Range, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                entry.Value = value;
                if (!entry.SendValue())
                {
                    MessBoxPCRForm.MessageBoxExShow(gain.LoadCharacter + Resources.GainForm_WriteFailure, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
            }
            for (int index = 0; index < filterValues.Count; index++)
            {
                FilterSetting filter = this.gainManager.FilterData[index];
                int[] values = filterValues[index];
                if (values[0] == filter.Frequency && values[1] == filter.Width && values[2] == filter.Depth)
                {
                    continue;
                }
                filter.Frequency = values[0];
                filter.Width = values[1];
                filter.Depth = values[2];
                if (!filter.Send())
                {
                    MessBoxPCRForm.MessageBoxExShow(filter.Number + Resources.GainForm_WriteFailure, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
            }
            this.ReceiveGain();
        }

        /// <summary>
        /// 显示所选刚性对应的速度环增益
        /// </summary>
        private void cmbRigidity_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lblSpeedRate.Text = this.gainManager.GetSpeedRate((int)this.cmbRigidity.SelectedItem);
        }

        /// <summary>
        /// 连接断开 (可能在后台线程上)：关闭窗口
        /// </summary>
        private void UpdateUsbConnectStatus(bool isConnected)
        {
            Action<bool> action = (status) =>
            {
                if (!status)
                {
                    this.Close();
                }
            };
            this.BeginInvoke(action, isConnected);
        }
        #endregion
    }
}
