/*
 * Shows the drive's current alarms and alarm history in two read-only grids and lets the user
 * clear either list. Every refresh reads both lists anew through the shared alarm manager and
 * rebuilds both grids. While open, the form listens to the connection manager: an alarm scan
 * triggers a refresh and a disconnect closes the form. Both handlers may run off the UI thread, so
 * they hand their work to it with BeginInvoke. Subscriptions made on Load are removed on
 * FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 报警窗口：显示当前报警和报警历史及其原因、处理方法，可清除当前报警和报警历史；
    /// 报警扫描发现新报警时由主窗体自动打开
    /// </summary>
    public class CurrentAlarmForm : Office2007Form
    {
        #region Define Control
        private GroupPanel gpCurrent;
        private GroupPanel gpHistory;
        private DataGridViewX dgvCurrent;
        private DataGridViewX dgvHistory;
        private ButtonX btnClearAlarm;
        private ButtonX btnClearHistory;
        #endregion

        #region Define Function
        public CurrentAlarmForm()
        {
            this.InitializeComponent();
            this.Text = Resources.MainForm_Warning;
            this.gpCurrent.Text = Resources.CurrentAlarmForm_CurrentAlarm;
            this.gpHistory.Text = Resources.CurrentAlarmForm_AlarmHistory;
            this.btnClearAlarm.Text = Resources.CurrentAlarmForm_ClearAlarm;
            this.btnClearHistory.Text = Resources.CurrentAlarmForm_ClearHistory;
            // Both grids get the same five columns, so ShowRecords can fill either one with the
            // same cell order.
            this.AddColumns(this.dgvCurrent);
            this.AddColumns(this.dgvHistory);
        }

        private void InitializeComponent()
        {
            this.gpCurrent = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gpHistory = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dgvCurrent = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgvHistory = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnClearAlarm = new DevComponents.DotNetBar.ButtonX();
            this.btnClearHistory = new DevComponents.DotNetBar.ButtonX();
            this.gpCurrent.SuspendLayout();
            this.gpHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpCurrent
            // 
            this.gpCurrent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gpCurrent.Controls.Add(this.dgvCurrent);
            this.gpCurrent.Location = new System.Drawing.Point(8, 8);
            this.gpCurrent.Name = "gpCurrent";
            this.gpCurrent.Size = new System.Drawing.Size(684, 110);
            // 
            // dgvCurrent
            // 
            this.dgvCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCurrent.Name = "dgvCurrent";
            // 
            // gpHistory
            // 
            this.gpHistory.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gpHistory.Controls.Add(this.dgvHistory);
            this.gpHistory.Location = new System.Drawing.Point(8, 126);
            this.gpHistory.Name = "gpHistory";
            this.gpHistory.Size = new System.Drawing.Size(684, 210);
            // 
            // dgvHistory
            // 
            this.dgvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHistory.Name = "dgvHistory";
            // 
            // btnClearAlarm
            // 
            this.btnClearAlarm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClearAlarm.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClearAlarm.Location = new System.Drawing.Point(462, 346);
            this.btnClearAlarm.Name = "btnClearAlarm";
            this.btnClearAlarm.Size = new System.Drawing.Size(110, 25);
            this.btnClearAlarm.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearAlarm.Click += new System.EventHandler(this.btnClearAlarm_Click);
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClearHistory.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClearHistory.Location = new System.Drawing.Point(582, 346);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(110, 25);
            this.btnClearHistory.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // CurrentAlarmForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 380);
            this.Controls.Add(this.gpCurrent);
            this.Controls.Add(this.gpHistory);
            this.Controls.Add(this.btnClearAlarm);
            this.Controls.Add(this.btnClearHistory);
            this.Name = "CurrentAlarmForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CurrentAlarmForm_FormClosed);
            this.Load += new System.EventHandler(this.CurrentAlarmForm_Load);
            this.gpCurrent.ResumeLayout(false);
            this.gpHistory.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 报警表格的列：序号、报警号、名称、原因、处理方法
        /// </summary>
        private void AddColumns(DataGridViewX grid)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Wrapping lets long reason and solution texts grow their rows instead of being cut
            // off.
            grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.Columns.Add("colNo", Resources.ConfirmWriteEEPROMForm_No);
            grid.Columns.Add("colNumber", Resources.MonitorForm_Number);
            grid.Columns.Add("colName", Resources.ConfirmWriteEEPROMForm_Name);
            grid.Columns.Add("colReason", Resources.CurrentAlarmForm_Reason);
            grid.Columns.Add("colSolve", Resources.CurrentAlarmForm_Solve);
            grid.Columns[0].Width = 50;
            grid.Columns[1].Width = 70;
            grid.Columns[2].Width = 130;
            // Reason and solution split the width left after the fixed 50, 70 and 130 px columns.
            grid.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void CurrentAlarmForm_Load(object sender, EventArgs e)
        {
            // 在 FormClosed 中取消订阅
            USBConnectManager.GetInstance().UsbConnectChange += this.UpdateUsbConnectStatus;
            USBConnectManager.GetInstance().AlarmScanHandler += this.AlarmScan;
            this.RefreshAlarm();
        }

        private void CurrentAlarmForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            USBConnectManager.GetInstance().UsbConnectChange -= this.UpdateUsbConnectStatus;
            USBConnectManager.GetInstance().AlarmScanHandler -= this.AlarmScan;
        }

        /// <summary>
        /// 从驱动器读取当前报警和报警历史并显示
        /// </summary>
        private void RefreshAlarm()
        {
            AlarmManagement alarmManagement = Kernel.Instance.AlarmManagement;
            // Both record lists are taken from the manager right after Update, so each refresh
            // shows what that one read returned.
            alarmManagement.Update();
            this.ShowRecords(this.dgvCurrent, alarmManagement.AlarmRuntime.AlarmRecords);
            this.ShowRecords(this.dgvHistory, alarmManagement.AlarmHistory.AlarmRecords);
        }

        private void ShowRecords(DataGridViewX grid, List<AlarmRecord> records)
        {
            // Clearing first makes each call a full rebuild, so rows never pile up across
            // refreshes.
            grid.Rows.Clear();
            foreach (AlarmRecord record in records)
            {
                // Cell order follows the columns: the first column gets AlarmNumber and the second
                // gets ErrorNumber.
                int row = grid.Rows.Add(record.AlarmNumber, record.ErrorNumber, record.Name, record.Reason, record.Solve);
                // Mono keeps auto-sized rows one line tall, so a row gets a line's height for each line of its text.
                int lines = Math.Max(record.Reason.Split('\n').Length, record.Solve.Split('\n').Length);
                // Example: a reason with three lines and a font height of 12 gives 3 * (12 + 4) =
                // 48 px; Math.Max keeps any taller height already set.
                grid.Rows[row].Height = Math.Max(grid.Rows[row].Height, lines * (grid.Font.Height + 4));
            }
        }

        /// <summary>
        /// 清除当前报警
        /// </summary>
        private void btnClearAlarm_Click(object sender, EventArgs e)
        {
            if (!Kernel.Instance.AlarmManagement.ClearAlarm())
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.CommonDataBlock_CpmmunicateFailed, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The grids are refreshed even after a failed clear, so they show what the drive still
            // reports.
            this.RefreshAlarm();
        }

        /// <summary>
        /// 清除报警历史
        /// </summary>
        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            if (!Kernel.Instance.AlarmManagement.ClearHistoryAlarm())
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.CommonDataBlock_CpmmunicateFailed, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Same order as clearing the current alarm: report a failure, then refresh regardless.
            this.RefreshAlarm();
        }

        /// <summary>
        /// 扫描到新报警 (后台线程)：刷新显示
        /// </summary>
        private void AlarmScan(bool alarmExist)
        {
            // The flag is ignored: any scan refreshes both lists, queued to the UI thread so this
            // handler returns without waiting.
            Action action = this.RefreshAlarm;
            this.BeginInvoke(action);
        }

        /// <summary>
        /// 连接断开 (可能在后台线程上)：关闭窗口
        /// </summary>
        private void UpdateUsbConnectStatus(bool isConnected)
        {
            // Only a disconnect acts; a reconnect is marshalled to the UI thread but does nothing.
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
