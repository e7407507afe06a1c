/*
 * Shows the connected driver's input and output pin assignments in two read-only grids bound to
 * lists on Kernel.Instance.PinAssignManagement, with one column for the pin number and one per
 * control mode. The assignment is read from the driver on load. A double-click on an input pin
 * opens InSignalConfigForm; on an output pin it pops up a menu of signals for the clicked mode.
 * After each edit the entry writes itself back with WriteConfigData, and the whole assignment is
 * read again. The form closes itself when the USB connection drops.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 管脚分配：列出输入/输出管脚在位置、速度、转矩模式下的信号。
    /// 双击输入管脚打开输入引脚配置；双击输出管脚的某个模式选择信号及其 A/B 连接。修改后写入驱动器并重新读取
    /// </summary>
    public class PinAssignForm : Office2007Form
    {
        #region Define Control
        private DataGridViewX dgvInputPin;
        private DataGridViewX dgvOutputPin;
        #endregion

        #region Define Attribute
        private PinAssignManagement pinAssignMg;
        #endregion

        #region Define Function
        public PinAssignForm()
        {
            this.InitializeComponent();
            this.Text = Resources.MainForm_Pins;
        }

        private void InitializeComponent()
        {
            this.dgvInputPin = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgvOutputPin = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.SuspendLayout();
            // 
            // dgvInputPin
            // 
            this.InitializeGrid(this.dgvInputPin);
            this.dgvInputPin.Location = new System.Drawing.Point(6, 6);
            this.dgvInputPin.Name = "dgvInputPin";
            this.dgvInputPin.Size = new System.Drawing.Size(720, 250);
            this.dgvInputPin.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInputPin_CellDoubleClick);
            // 
            // dgvOutputPin
            // 
            this.InitializeGrid(this.dgvOutputPin);
            this.dgvOutputPin.Location = new System.Drawing.Point(6, 262);
            this.dgvOutputPin.Name = "dgvOutputPin";
            this.dgvOutputPin.Size = new System.Drawing.Size(720, 160);
            this.dgvOutputPin.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOutputPin_CellDoubleClick);
            // 
            // PinAssignForm
            // 
            this.ClientSize = new System.Drawing.Size(732, 428);
            this.Controls.Add(this.dgvInputPin);
            this.Controls.Add(this.dgvOutputPin);
            this.Name = "PinAssignForm";
            this.Load += new System.EventHandler(this.PinAssignForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PinAssignForm_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 管脚号和三个模式的信号列
        /// </summary>
        private void InitializeGrid(DataGridViewX grid)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoGenerateColumns = false;
            grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // Column order fixes the index used by the output double-click: 0 is the pin number,
            // and 1 to 3 are position, speed and torque.
            string[] properties = { "PinNumber", "PosModeSignalText", "SpeedModeSignalText", "TorqueModeSignalText" };
            string[] headers = { Resources.MonitorForm_Number, Resources.InSignalConfigForm_LocationORFulCloLoopControl,
                Resources.InSignalConfigForm_SpeedControl, Resources.InSignalConfigForm_TorqueControl };
            for (int i = 0; i < properties.Length; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = properties[i];
                column.HeaderText = headers[i];
                grid.Columns.Add(column);
            }
        }

        /// <summary>
        /// 从驱动器读取管脚分配并显示
        /// </summary>
        private void PinAssignForm_Load(object sender, EventArgs e)
        {
            this.pinAssignMg = Kernel.Instance.PinAssignManagement;
            this.ReadConfigData();
            this.dgvInputPin.DataSource = this.pinAssignMg.InputPinEntries;
            this.dgvOutputPin.DataSource = this.pinAssignMg.OutputPinEntries;
            // FormClosed removes this handler again, which works because a new delegate on the
            // same method and target compares equal.
            USBConnectManager.GetInstance().UsbConnectChange += new USBConnectManager.UsbConnectStatusChangeDelegate(this.UpdateUsbConnectStatus);
        }

        private void ReadConfigData()
        {
            if (!this.pinAssignMg.ReadConfigData())
            {
                MessageBoxEx.Show(this, Resources.ParameterForm_ReadDriveParaFailed, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.dgvInputPin.Invalidate();
            this.dgvOutputPin.Invalidate();
        }

        /// <summary>
        /// 输入管脚：在输入引脚配置中选择信号，确定后写入驱动器并重新读取
        /// </summary>
        private void dgvInputPin_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            InputPinEntry entry = this.pinAssignMg.InputPinEntries[e.RowIndex];
            if (entry.PositionModeSignal == null)
            {
                return;
            }
            // The chosen pin is stored on the shared manager before the configuration dialog is
            // created. Any result other than OK leaves the driver unchanged.
            this.pinAssignMg.SelectedInputPin = entry;
            using (InSignalConfigForm form = new InSignalConfigForm())
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            if (!entry.WriteConfigData(this.pinAssignMg.InputPinList))
            {
                MessageBoxEx.Show(this, Resources.ParameterForm_SetParaFailure, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Read back whether or not the write succeeded, so the grid shows what the driver
            // reports.
            this.ReadConfigData();
        }

        /// <summary>
        /// 输出管脚：在所点模式可用的信号及其 A/B 连接中选择一项
        /// </summary>
        private void dgvOutputPin_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index is the header. Column 0 holds the pin number and is not a mode,
            // so only columns 1 to 3 open the menu.
            if (e.RowIndex < 0 || e.ColumnIndex < 1)
            {
                return;
            }
            OutputPinEntry entry = this.pinAssignMg.OutputPinEntries[e.RowIndex];
            if (entry.PositionModeSignal == null)
            {
                return;
            }
            // Maps the column to 0, 1 or 2 for position, speed or torque. For example, the speed
            // column (index 2) gives mode 1, which tests SupportSpeedMode.
            int mode = e.ColumnIndex - 1;
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (OutputSignal item in this.pinAssignMg.OutputPinList)
            {
                bool[] support = { item.SupportPosMode, item.SupportSpeedMode, item.SupportTorqueMode };
                if (!support[mode])
                {
                    continue;
                }
                // A signal whose OrgValue is IoSignal.InvalidValue gets one menu item with no
                // suffix. Every other supported signal gets two, A connection first.
                string[] contacts = item.OrgValue == IoSignal.InvalidValue ? new string[] { "" }
                    : new string[] { Resources.CommonInputPinEntry_AConnect, Resources.CommonInputPinEntry_BConnect };
                for (int i = 0; i < contacts.Length; i++)
                {
                    // Each menu item works on its own shallow copy, so setting ALogical leaves the
                    // shared entry in OutputPinList alone. The first pass (i = 0) gives an A
                    // connection; the second gives a B connection whose SigValue has bit 7 set.
                    OutputSignal signal = item.ShallowCopy();
                    signal.ALogical = i == 0;
                    // signal is declared inside the loop, so each click handler captures its own
                    // copy along with entry and mode.
                    menu.Items.Add(signal.ToString() + contacts[i]).Click += delegate { this.WriteOutputSignal(entry, mode, signal); };
                }
            }
            menu.Show(Cursor.Position);
        }

        /// <summary>
        /// 把选中的信号放入输出管脚的该模式，写入驱动器并重新读取
        /// </summary>
        private void WriteOutputSignal(OutputPinEntry entry, int mode, OutputSignal signal)
        {
            OutputSignal[] signals = { entry.PositionModeSignal, entry.SpeedModeSignal, entry.TorqueModeSignal };
            // Only the clicked mode is replaced. For example, mode 2 swaps the torque signal, and
            // the position and speed signals are written back unchanged.
            signals[mode] = signal;
            entry.PositionModeSignal = signals[0];
            entry.SpeedModeSignal = signals[1];
            entry.TorqueModeSignal = signals[2];
            if (!entry.WriteConfigData(this.pinAssignMg.OutputPinList))
            {
                MessageBoxEx.Show(this, Resources.ParameterForm_SetParaFailure, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.ReadConfigData();
        }

        /// <summary>
        /// 断开连接时关闭窗口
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
            // BeginInvoke queues the check on the form's UI thread, so Close runs there whatever
            // thread raised the event; a true status does nothing.
            this.BeginInvoke(status, isConnected);
        }

        private void PinAssignForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            USBConnectManager.GetInstance().UsbConnectChange -= new USBConnectManager.UsbConnectStatusChangeDelegate(this.UpdateUsbConnectStatus);
        }
        #endregion
    }
}
