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
    /// 监视：定时刷新管脚、逻辑输入/输出、内部状态、脉冲、报警/警告、编码器和模拟输入 (AP)，
    /// 可强制 OUT 输出，可选三个管脚观察其电平变化
    /// </summary>
    public class MonitorForm : Office2007Form
    {
        #region Define Control
        private System.ComponentModel.IContainer components;
        private FlowLayoutPanel panelMain;
        private Panel panelSelectedPin;
        private ComboBoxEx[] cmbSelectedPin;
        private Timer timerRefresh;
        private List<DataGridViewX> grids = new List<DataGridViewX>();
        #endregion

        #region Define Attribute
        private MonitorManager monitorManager = new MonitorManager();
        /// <summary>
        /// 可强制输出的 OUT (PhysicalOutPut 表中不隐藏的行)
        /// </summary>
        private List<PhysicalOutPutEntry> forceList;
        /// <summary>
        /// 选中观察的管脚
        /// </summary>
        private List<MonitorWave> selectedPins = new List<MonitorWave>();
        #endregion

        #region Define Function
        public MonitorForm()
        {
            this.InitializeComponent();
            this.Text = Resources.MainForm_Monitor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSelectedPin = new System.Windows.Forms.Panel();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMain.Name = "panelMain";
            // 
            // panelSelectedPin
            // 
            this.panelSelectedPin.Name = "panelSelectedPin";
            this.panelSelectedPin.Size = new System.Drawing.Size(216, 30);
            this.cmbSelectedPin = new ComboBoxEx[3];
            for (int i = 0; i < this.cmbSelectedPin.Length; i++)
            {
                this.cmbSelectedPin[i] = new DevComponents.DotNetBar.Controls.ComboBoxEx();
                this.cmbSelectedPin[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbSelectedPin[i].Location = new System.Drawing.Point(i * 72, 4);
                this.cmbSelectedPin[i].Size = new System.Drawing.Size(68, 22);
                this.cmbSelectedPin[i].Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                this.panelSelectedPin.Controls.Add(this.cmbSelectedPin[i]);
            }
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 500;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // MonitorForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 410);
            this.Controls.Add(this.panelMain);
            this.Name = "MonitorForm";
            this.Load += new System.EventHandler(this.MonitorForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MonitorForm_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 建立各监视表格，恢复上次选择的管脚，开始定时刷新
        /// </summary>
        private void MonitorForm_Load(object sender, EventArgs e)
        {
            MonitorParameter parameter = this.monitorManager.monitorParameter;
            PinAssignManagement pins = this.monitorManager.pinAssignMg;
            this.forceList = parameter.ListPhysicalOutPut.Where(d => !d.IsHide).ToList();

            this.AddGrid(pins.InputPinEntries, TextColumn("PinNumber", Resources.MonitorForm_Number),
                TextColumn("InputSignalName", Resources.WaveForm_Name), CheckColumn("Value"));
            this.AddGrid(pins.OutputPinEntries, TextColumn("PinNumber", Resources.MonitorForm_Number),
                TextColumn("OutputSignalName", Resources.WaveForm_Name), CheckColumn("Value"));
            this.AddGrid(parameter.ListLogicalInput, TextColumn("LogicalSignal", Resources.WaveForm_Name), CheckColumn("Value"));
            this.AddGrid(parameter.ListLogicalOutPut, TextColumn("LogicalOutput", Resources.WaveForm_Name), CheckColumn("Value"));
            // 勾选即强制该 OUT 输出有效
            DataGridViewX dgvForce = this.AddGrid(this.forceList, TextColumn("OutputSignal", Resources.MonitorForm_Number),
                TextColumn("Token", Resources.WaveForm_Name), CheckColumn("IsCheck"));
            dgvForce.CellClick += new DataGridViewCellEventHandler(this.dgvForce_CellClick);
            this.AddGrid(parameter.ListInterStatus, TextColumn("Status", Resources.WaveForm_Name),
                TextColumn("StatusValue", Resources.MonitorForm_Value), TextColumn("Unit", Resources.ParameterForm_Unit));
            this.AddGrid(parameter.ListPulse, TextColumn("Pulse", Resources.WaveForm_Name),
                TextColumn("PulseValue", Resources.MonitorForm_Value), TextColumn("Unit", Resources.ParameterForm_Unit));
            this.AddGrid(parameter.ListErrorStatus, TextColumn("ErrorStatus", Resources.WaveForm_Name),
                TextColumn("Number", Resources.MonitorForm_Number), TextColumn("Description", Resources.ParameterForm_Describe));
            this.AddGrid(parameter.ListEncoder, TextColumn("EncoderName", Resources.WaveForm_Name),
                TextColumn("EncoderValue", Resources.MonitorForm_Value), TextColumn("Unit", Resources.ParameterForm_Unit));
            if (LanguageManager.CurrentServoType == "AP")
            {
                this.AddGrid(parameter.ListAnalogInput, TextColumn("AnalogInput", Resources.WaveForm_Name),
                    TextColumn("AnalogInputValue", Resources.MonitorForm_Value), TextColumn("Unit", Resources.ParameterForm_Unit));
            }

            // 三个管脚选择框各用一份管脚列表，选择保存在 monitor.dyn
            List<PinEntry>[] pinLists = { parameter.ListPin, parameter.ListPinSecond, parameter.ListPinThird };
            int[] selected = this.monitorManager.LoadSelectedIO();
            this.panelMain.Controls.Add(this.panelSelectedPin);
            for (int i = 0; i < this.cmbSelectedPin.Length; i++)
            {
                this.cmbSelectedPin[i].DisplayMember = "PinName";
                this.cmbSelectedPin[i].DataSource = pinLists[i];
                if (selected != null && i < selected.Length && selected[i] >= 0 && selected[i] < pinLists[i].Count)
                {
                    this.cmbSelectedPin[i].SelectedIndex = selected[i];
                }
                this.selectedPins.Add(new MonitorWave());
                this.cmbSelectedPin[i].SelectedIndexChanged += new EventHandler(this.cmbSelectedPin_SelectedIndexChanged);
            }
            this.UpdateSelectedPinNames();
            this.AddGrid(this.selectedPins, TextColumn("PinName", Resources.WaveForm_Name), CheckColumn("PinStatus"),
                TextColumn("ChangedCounter", Resources.MonitorForm_Number));

            USBConnectManager.GetInstance().UsbConnectChange += new USBConnectManager.UsbConnectStatusChangeDelegate(this.UpdateUsbConnectStatus);
            this.timerRefresh.Start();
        }

        private static DataGridViewColumn TextColumn(string property, string header)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = property;
            column.HeaderText = header;
            return column;
        }

        private static DataGridViewColumn CheckColumn(string property)
        {
            DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
            column.DataPropertyName = property;
            column.HeaderText = Resources.MonitorForm_Value;
            column.FillWeight = 40;
            return column;
        }

        /// <summary>
        /// 加一个只读表格，高度按行数
        /// </summary>
        private DataGridViewX AddGrid(object dataSource, params DataGridViewColumn[] columns)
        {
            DataGridViewX grid = new DataGridViewX();
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoGenerateColumns = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.ColumnHeadersHeight = 23;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.RowTemplate.Height = 22;
            grid.ScrollBars = ScrollBars.None;
            // 不显示选中行，以免与有效状态混淆
            grid.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            grid.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            grid.Columns.AddRange(columns);
            grid.DataSource = dataSource;
            grid.Size = new System.Drawing.Size(216, 26 + 22 * ((System.Collections.IList)dataSource).Count);
            this.panelMain.Controls.Add(grid);
            this.grids.Add(grid);
            return grid;
        }

        /// <summary>
        /// 定时刷新；读取失败时保留上次的值
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (!this.monitorManager.Update())
            {
                return;
            }
            PinAssignManagement pins = this.monitorManager.pinAssignMg;
            foreach (MonitorWave wave in this.selectedPins)
            {
                InputPinEntry input = pins.InputPinEntries.FirstOrDefault(d => d.PhysicalPin == wave.Pin);
                OutputPinEntry output = pins.OutputPinEntries.FirstOrDefault(d => d.PhysicalPin == wave.Pin);
                wave.PinStatus = input != null ? input.Value : output != null && output.Value;
            }
            foreach (DataGridViewX grid in this.grids)
            {
                grid.Invalidate();
            }
        }

        /// <summary>
        /// 切换 OUT 的强制状态；没有勾选的 OUT 时取消强制
        /// </summary>
        private void dgvForce_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.RowIndex < 0 || e.ColumnIndex != grid.Columns.Count - 1)
            {
                return;
            }
            PhysicalOutPutEntry entry = this.forceList[e.RowIndex];
            entry.IsCheck = !entry.IsCheck;
            // 先清除取消勾选的位，否则下次强制时它又会输出
            this.monitorManager.ForcedOutputEnable(entry.NO - 1, entry.IsCheck);
            if (!this.forceList.Any(d => d.IsCheck))
            {
                this.monitorManager.ForcedOutputDisable();
            }
            grid.InvalidateRow(e.RowIndex);
        }

        private void cmbSelectedPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateSelectedPinNames();
            this.monitorManager.SaveSelectedIO(this.cmbSelectedPin.Select(d => d.SelectedIndex).ToArray());
        }

        /// <summary>
        /// 选择框改变后重新开始计数电平变化
        /// </summary>
        private void UpdateSelectedPinNames()
        {
            for (int i = 0; i < this.cmbSelectedPin.Length; i++)
            {
                PinEntry pin = this.cmbSelectedPin[i].SelectedItem as PinEntry;
                if (pin != null && pin.Pin != this.selectedPins[i].Pin)
                {
                    this.selectedPins[i] = new MonitorWave();
                    this.selectedPins[i].Pin = pin.Pin;
                    this.selectedPins[i].PinName = pin.NO == -1 ? "" : pin.PinName;
                }
            }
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
            this.BeginInvoke(status, isConnected);
        }

        /// <summary>
        /// 停止刷新，取消仍在进行的强制输出
        /// </summary>
        private void MonitorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.timerRefresh.Stop();
            USBConnectManager.GetInstance().UsbConnectChange -= new USBConnectManager.UsbConnectStatusChangeDelegate(this.UpdateUsbConnectStatus);
            if (this.forceList != null && this.forceList.Any(d => d.IsCheck))
            {
                this.monitorManager.ForcedOutputDisable();
            }
        }
        #endregion
    }
}
