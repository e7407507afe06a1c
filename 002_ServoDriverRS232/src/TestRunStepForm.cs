/*
 * Runs a servo trial run in jog, step and back-to-zero modes from a modal form. The two grids are
 * bound to the project and protection-function lists of a shared TestRunSettingReader. Their
 * values go to the drive through Kernel.Instance.TrialRunManagement.SetupRunParameter, both on
 * load and after each cell edit. Button handlers issue TrialRunCommand values. timerTrialRun then
 * polls the position and rebuilds the button states whenever the current command or moving flag
 * changes. The settings reader is only fetched in the Load handler, so everything that reads it
 * depends on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ServoDriverRS232.Properties;
using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    public partial class TestRunStepForm : Office2007Form
    {
        Color colorBlue = Color.FromArgb(49, 106, 197);
        Color colorWhite = Color.White;
        Color colorDefaultBack = Color.FromArgb(220, 232, 246);
        Color colorDefaultFore = Control.DefaultForeColor;

        /// <summary>
        /// Shared settings source, assigned in TestRunStepForm_Load; the grids, SendAllParameter,
        /// the edit handlers and the step range checks all read its lists.
        /// </summary>
        private TestRunSettingReader trsr;
        /// <summary>
        /// Snapshot of the last command seen by timerTrialRun_Tick; together with lastMoveFlag it
        /// lets the tick call UpdateTrialrunButton only when something has changed.
        /// </summary>
        private TrialRunCommand lastCommand;
        private bool lastMoveFlag;
        /// <summary>
        /// Built lazily by whichever of TrialrunButtonEnable or TrlBtnDisExcept runs first; it
        /// holds the six motion buttons and the two continuous check boxes, but not the servo, back
        /// or close buttons.
        /// </summary>
        private List<Control> operationButtons;
        /// <summary>
        /// Set by btnPause_Click when a motion command is paused, and read by UpdateTrialrunButton
        /// on ContinueRun so that a resumed continuous step is not forced to Stop.
        /// </summary>
        private TrialRunCommand pausedOnCommand = TrialRunCommand.None;
        //初始化
        private bool exitTestRunStep = true; //退出试运行标准
        /// <summary>
        /// Localizes the grid headers and button texts, then enables or disables the motion
        /// controls from the shared ServoIsOpen flag before the form is shown.
        /// </summary>
        public TestRunStepForm()
        {
            // Must come first: every control touched below is created here.
            InitializeComponent();

            //设置显示语言
            PrjName.HeaderText = ServoDriverRS232.Properties.Resources.TestRunForm_ProjectName;
            Units.HeaderText = ServoDriverRS232.Properties.Resources.GainForm_Unit;
            Range.HeaderText = ServoDriverRS232.Properties.Resources.ParameterForm_Range;

            ProtectFunction.HeaderText = ServoDriverRS232.Properties.Resources.TestRunForm_SetProFunc;
            FunctionRange.HeaderText = ServoDriverRS232.Properties.Resources.ParameterForm_Range;
            FunctionValue.HeaderText = ServoDriverRS232.Properties.Resources.MonitorForm_Value;
            FunctionUnit.HeaderText = ServoDriverRS232.Properties.Resources.GainForm_Unit;

            btnSeroOpen.Text = ServoDriverRS232.Properties.Resources.TestRunStepForm_ServoOper;
            btnSeroClose.Text = ServoDriverRS232.Properties.Resources.TestRunStepForm_ServoOff;
            btnBack.Text = ServoDriverRS232.Properties.Resources.TestRunStepForm_Retreat;
            btnClose.Text = ServoDriverRS232.Properties.Resources.TestRunStepForm_Close;
            labelX1.Text = ServoDriverRS232.Properties.Resources.TestRunStepForm_Continu;
            labelX2.Text = ServoDriverRS232.Properties.Resources.TestRunStepForm_Continu;
            this.Text = ServoDriverRS232.Properties.Resources.MainForm_PolotRun;

            //设置文本框初始值
            txtMax.Text = "0";
            txtMin.Text = "0";

            //禁止自动生成列
            dgvPrjData.AutoGenerateColumns = false;
            // With auto-generation off, only the designer columns appear, each mapped by its
            // DataPropertyName; this has to be set before BindData assigns the DataSource in Load.
            dgvFunction.AutoGenerateColumns = false;

            //设置datagridview的背景颜色
            dgvPrjData.BackgroundColor = Color.FromArgb(207, 221, 238);
            dgvFunction.BackgroundColor = Color.FromArgb(207, 221, 238);

            //判断两个Grid的大小
            if (Kernel.Instance.TrialRunManagement.ServoIsOpen)
            {
                // The servo may already be open from an earlier session, so the motion controls
                // start enabled to match.
                OpenFeed();
            }
            else
            {
                CloseFeed();
            }
            // The function grid is made taller for English (136 instead of 111 pixels); every
            // other language keeps the designer height.
            if (LanguageManager.ReadLanguage() == "en-US")
            {
                dgvFunction.Size = new Size(353, 136);
            }
            else
            {
                dgvFunction.Size = new Size(353, 111);
            }
        }
        private void OpenFeed()
        {
            EnableControl(true);
        }
        private void CloseFeed()
        {
            EnableControl(false);
        }
        /// <summary>
        /// Toggles only the two check boxes and the six motion buttons; the grids and the servo,
        /// back and close buttons keep their state.
        /// </summary>
        private void EnableControl(bool enable)
        {
            chkStep.Enabled = enable;
            chkJog.Enabled = enable;
           
            btnPositive.Enabled = enable;
            btnNegative.Enabled = enable;
            btnPause.Enabled = enable;
            btnZero.Enabled = enable;
            btnStepPositive.Enabled = enable;
            btnStepNegative.Enabled = enable;
        }
        /// <summary>
        /// USB连接状态发生变化
        /// </summary>
        /// <param name="isConnected">USB是否连接</param>
        private void ConnectStatusChange(bool isConnected)
        {
            // Only a disconnect is acted on; a reconnect notification is ignored.
            if (isConnected == false)
            {
                //异步到窗口线程
                Action launchAction = () =>
                {
                    //失效按钮
                    EnableControl(false);
                    //关闭伺服
                    Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
                    //关闭试运行
                    Close();
                };
                // The event may arrive off the UI thread, so the work is queued to the form's
                // thread; the later Close runs FormClosing, which sends CloseServo a second time.
                this.BeginInvoke(launchAction);
            }
        }
        /// <summary>
        /// 报警发生
        /// </summary>
        private void OnAlarmGenerate(bool alarmExist)
        {
            //无报警
            if (!alarmExist)
                return;

            //异步到窗口线程
            Action launchAction = () =>
            {
                //失效按钮
                EnableControl(false);
                //关闭伺服
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
                //关闭试运行
                Close();
            };
            // Same queued shutdown as on disconnect, but triggered by an alarm scan that reports
            // an alarm.
            this.BeginInvoke(launchAction);
        }
        //绑定数据
        private void BindData()
        {
            // Both grids bind straight to the reader's lists, so edits committed in the grid
            // change the shared item objects.
            dgvPrjData.DataSource = trsr.StepProjectDataItems;
            dgvFunction.DataSource = trsr.StepFunctionDataItems;
        }
        //向伺服驱动发送参数 no:参数的序列号 value:参数值 type:项目数据或保护功能数据
        //valueType:0为Jog 1为Step 2为Zero
        private bool SendParameter(int no, int value, int type, int valueType)
        {
            // Maps a row number and value kind to the drive's parameter index and sends it. For
            // project data (type 0), rows 1 and 2 map to 2 and 3 whatever valueType is. Rows 3 and
            // 4 map to 4–6 and 7–9 in the order Jog, Step, Zero; for example no=3 with valueType=1
            // gives 5. Protection data (type 1) maps rows 1–4 to 10–13 and ignores valueType. An
            // unmapped row returns false. A type other than 0 or 1 sends nothing and returns true.
            bool result = false;
            //发送项目数据参数
            if (type == 0)
            {
                int number = -1;
                if (no == 1)
                {
                    number = 2;   
                }
                if (no == 2)
                {
                    number = 3;
                }
                if (no == 3 && valueType == 0)
                {
                    number = 4;
                }
                if (no == 3 && valueType == 1)
                {
                    number = 5;
                }
                if (no == 3 && valueType == 2)
                {
                    number = 6;
                }
                if (no == 4 && valueType == 0)
                {
                    number = 7;
                }
                if (no == 4 && valueType == 1)
                {
                    number = 8;
                }
                if (no == 4 && valueType == 2)
                {
                    number = 9;
                }
                if (number == -1)
                {
                    //出错啦
                    return false;
                }
                // The drive's answer decides the result; a failed write stops here so the caller
                // can warn.
                result = Kernel.Instance.TrialRunManagement.SetupRunParameter(number, value);
                if (!result)
                {
                    return false;
                }
            }
            //发送保护功能参数
            if (type == 1)
            {
                int proNumber = -1;
                if (no == 1)
                {
                    proNumber = 10;
                }
                if (no == 2)
                {
                    proNumber = 11;
                }
                if (no == 3)
                {
                    proNumber = 12;
                }
                if (no == 4)
                {
                    proNumber = 13;
                }
                if (proNumber == -1)
                {
                    //出错啦
                    return false;
                }
                result = Kernel.Instance.TrialRunManagement.SetupRunParameter(proNumber, value);
                if (!result)
                {
                    return false;
                }
            }
            // Reached only when every attempted write succeeded, or when type matched neither
            // branch.
            return true;
        }
        //发送全部参数
        private bool SendAllParameter()
        {
            // Pushes every grid value to the drive and stops at the first failed write. Rows 1 and
            // 2 send only Step; other rows send Jog, Step and Zero in that order. Any value
            // int.Parse cannot read throws FormatException, and this method does not catch it. If
            // both lists are empty, r stays false and the result is false.
            bool r = false;
            foreach (StepProjectData p in trsr.StepProjectDataItems)
            {
                if (p.No == 1 ||
                    p.No == 2)
                {
                    // Rows 1 and 2 carry only a Step value, matching the grid, which lets only
                    // column 2 be edited on the first two rows.
                    r = SendParameter(p.No, int.Parse(p.Step), 0, 1);
                }
                else
                {
                    r = SendParameter(p.No, int.Parse(p.Jog), 0, 0);
                    if (!r)
                    {
                        return r;
                    }
                    r = SendParameter(p.No, int.Parse(p.Step), 0, 1);
                    if (!r)
                    {
                        return r;
                    }
                    r = SendParameter(p.No, int.Parse(p.Zero), 0, 2);
                }
                if (!r)
                {
                    return r;
                }
            }
            foreach (StepFunctionData p in trsr.StepFunctionDataItems)
            {
                if (p.Value.Contains("."))
                {
                    // Values with a decimal point are sent in tenths: "2.5" becomes 25.0 and is
                    // sent as 25. A value such as "2.55" gives 25.5, which int.Parse rejects by
                    // throwing.
                    r = SendParameter(p.No, int.Parse((double.Parse(p.Value) * 10).ToString()), 1, 0);
                }
                else
                {
                    // Plain integers are sent unscaled, so "25" and "2.5" reach the drive as the
                    // same number.
                    r = SendParameter(p.No, int.Parse(p.Value), 1, 0);
                }
                if (!r)
                {
                    return r;
                }
            }
            return r;
        }
        //窗体加载
        private void TestRunStepForm_Load(object sender, EventArgs e)
        {
            // Order matters here: the reader must be fetched before binding and sending. The
            // labels are filled by GetPosition before the range checks in the motion handlers can
            // parse them.
            trsr = TestRunSettingReader.GetInstance();
            BindData();
            //监视连接状态
            USBConnectManager.GetInstance().UsbConnectChange += ConnectStatusChange;
            // Both subscriptions are removed again in TestRunStepForm_FormClosing; a handler left
            // attached would keep this form reachable after it closes.
            USBConnectManager.GetInstance().AlarmScanHandler += OnAlarmGenerate;

            //获取坐标轴位置信息
            GetPosition();
            //向伺服驱动发送设定参数
            if (!SendAllParameter())
            {
                // Used before each warning box so its buttons show in the system language.
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunForm_SentFailed, ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            //设定按钮状态
            UpdateTrialrunButton();

            //设置每行高度自适应内容高度
            dgvPrjData.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // Row heights follow their wrapped content, so long localized names stay readable.
            dgvPrjData.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvFunction.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dgvFunction.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }
        //判断输入是否为整数
        private bool CheckIsInt(string src)
        {
            // Accepts an optional sign followed by digits: "+12" and "-3" match, while "1.5", ""
            // and " 7" do not. No length limit applies, so callers check the length before calling
            // long.Parse.
            Regex regex = new Regex(@"^(\-|\+)?\d+$");
            if (regex.IsMatch(src))
                return true;
            return false;
        }

        private bool CheckIsDouble(string src)
        {
            // Accepts digits, a point and exactly one decimal digit: "2.5" matches, while "2.55",
            // ".5" and "25" do not.
            Regex regex = new Regex(@"^[0-9]+\.[0-9]{1}$");
            if (regex.IsMatch(src))
                return true;
            return false;
        }
        //dgvProject开始编辑单元格
        private void dgvPrjData_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //如果是第1,2行
            if (e.RowIndex == 0 || e.RowIndex == 1)
            {
                // On the first two row positions, only column 2 (Step) may be edited; the Jog and
                // Zero cells there are blocked.
                if (e.ColumnIndex != 2)
                    e.Cancel = true;
            }
        }
        //dgvProject结束编辑单元格
        private void dgvPrjData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any exception in here, such as a null cell value or an unparsable number, is caught
            // and reported as one generic failure message.
            try
            {
                string currentCell = dgvPrjData.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                // The row is matched by project name rather than by index, so names must be
                // unique; only the first match is handled because of the break below.
                foreach (StepProjectData d in trsr.StepProjectDataItems)
                {
                    //根据名称判断是不是不当前行
                    if (d.ProjectName == dgvPrjData.Rows[e.RowIndex].Cells["PrjName"].Value.ToString())
                    {
                        //如果可寸动和反复运转
                        if (d.No == 1 ||
                            d.No == 2)
                        {
                            // The grid binding has already written the edited text into d.Step;
                            // parsing and writing it back normalizes it, so "+007" becomes "7".
                            int i = int.Parse(d.Step);  //先读取再写入
                            d.Step = i.ToString();
                            if (!SendParameter(d.No, i, 0, 1))
                            {
                                MessageBoxEx.Show(ServoDriverRS232.Properties.Resources.TestRunForm_SentFailed);
                                return;
                            }
                        }
                        else
                        {
                            // For the other rows all three cells are copied back, and all three
                            // values are re-sent even if only one was edited.
                            d.Jog = dgvPrjData.Rows[e.RowIndex].Cells["Jog"].Value.ToString();
                            d.Step = dgvPrjData.Rows[e.RowIndex].Cells["Step"].Value.ToString();
                            d.Zero = dgvPrjData.Rows[e.RowIndex].Cells["Zero"].Value.ToString();
                            //更改Jog
                            bool success = false;
                            int
                            value = int.Parse(d.Jog);
                            d.Jog = value.ToString();
                            success = SendParameter(d.No, value, 0, 0);
                            if (!success)
                            {
                                MessageBoxEx.Show(ServoDriverRS232.Properties.Resources.TestRunForm_SentFailed);
                                return;
                            }
                            //更改Step
                            value = int.Parse(d.Step);
                            d.Step = value.ToString();
                            success = SendParameter(d.No, value, 0, 1);
                            if (!success)
                            {
                                MessageBoxEx.Show(ServoDriverRS232.Properties.Resources.TestRunForm_SentFailed);
                                return;
                            }
                            //更改Zero
                            value = int.Parse(d.Zero);
                            d.Zero = value.ToString();
                            success = SendParameter(d.No, value, 0, 2);
                            if (!success)
                            {
                                MessageBoxEx.Show(ServoDriverRS232.Properties.Resources.TestRunForm_SentFailed);
                                return;
                            }
                        }
                        // Stops after the matching row so later items with the same name are not
                        // resent.
                        break;
                    }
                }
            }
            catch (Exception)
            {
                MessageBoxEx.Show(Resources.TestRunStepForm_SetParaFailure);
            }
        }
        //dgvProject修改单元格的值
        private void dgvPrjData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Columns 0 and 4 are the read-only name and unit cells. Validation also fires when
            // leaving a cell that was not edited, so those cells are skipped.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 4)
                return;
            //如果是第1，2行
            if (e.RowIndex == 0 || e.RowIndex == 1)
            {
                // Mirrors CellBeginEdit: on the first two rows, only the Step cell holds a value
                // to check.
                if (e.ColumnIndex != 2)
                    return;
            }
            string str = e.FormattedValue.ToString();
            if (!CheckIsInt(str))
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunForm_InputInteger, ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            // The hidden Range column holds "min~max", for example "-100~100" gives ss[0]="-100"
            // and ss[1]="100". An entry of "150" is then rejected, and the cell stays in edit
            // mode.
            string[] ss = dgvPrjData.Rows[e.RowIndex].Cells["Range"].Value.ToString().Split('~');
            // The length test comes first and short-circuits, so an 11-character entry is rejected
            // before long.Parse could overflow.
            if (str.Length > 10 || long.Parse(str) < long.Parse(ss[0]) || long.Parse(str) > long.Parse(ss[1]))
            {
                e.Cancel = true;
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunForm_ + ss[0] + "~" + ss[1], ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //dgvFucntion结束编辑单元格
        private void dgvFunction_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the Value column is editable, and validation has already ensured an integer
            // here, so no ×10 scaling applies on this path, unlike SendAllParameter.
            string currentCell = dgvFunction.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            foreach (StepFunctionData d in trsr.StepFunctionDataItems)
            {
                //根据名称判断是不是不当前行
                if (d.ProtectFunction == dgvFunction.Rows[e.RowIndex].Cells["ProtectFunction"].Value.ToString())
                {
                    int i = int.Parse(currentCell);
                    d.Value = i.ToString();
                    // A failed send only warns; the normalized value has already been stored in
                    // d.Value and stays there.
                    if (!SendParameter(d.No, i, 1, 0))
                    {
                        MessageBoxEx.UseSystemLocalizedString = true;
                        MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunForm_SentFailed, ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // After the attempt, the related object's ReceiveValue is called whether or
                    // not the send succeeded.
                    if (d.RelatedPr != null)
                    {
                        d.RelatedPr.ReceiveValue();
                    }
                    break;
                }
            }
        }
        //dgvFunction修改单元格的值
        private void dgvFunction_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //只能改值
            if (e.ColumnIndex != 2)
                return;
            string str = e.FormattedValue.ToString();
            if (!CheckIsInt(str))
            {
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunForm_InputNumber, ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            // Checks the value against the "min~max" text in the visible FunctionRange column,
            // using the same length-first rule as the project grid.
            string[] s = dgvFunction.Rows[e.RowIndex].Cells["FunctionRange"].Value.ToString().Split('~');
            if (str.Length > 10 || long.Parse(str) < long.Parse(s[0]) || long.Parse(str) > long.Parse(s[1]))
            {
                e.Cancel = true;
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunForm_ + s[0] + "~" + s[1], ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //sero Close
        private void btnSeroClose_Click(object sender, EventArgs e)
        {
            // If the drive refuses the close command, ServoIsOpen and the buttons are left
            // unchanged.
            if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo))
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunStepForm_ServoClosedFailure + "!", ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Kernel.Instance.TrialRunManagement.ServoIsOpen = false;
            // In range mode, closing the servo hands control back to TestRunForm so the range can
            // be set again. exitTestRunStep is cleared so that FormClosing does not also send
            // CloseTestRunForm.
            if (Kernel.Instance.TrialRunManagement.RunWithRange)
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunStepForm_ResetScope + "!", ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                MainForm form = this.MdiParent as MainForm;
                form.MdiWindowChangeHandler(typeof(TestRunForm));
                exitTestRunStep = false;
                Close();
            }
            else
            {
                UpdateTrialrunButton();
            }
            // This also runs after Close() in the range branch, because Close does not return from
            // this handler.
            timerTrialRun.Enabled = false;
        }
        //sero Open
        private void btnSeroOpen_Click(object sender, EventArgs e)
        {
            // An active major alarm closes the servo and blocks opening it.
            if (AlarmExist())
                return;
            // One button serves for both open and stop: when the servo is closed it opens it, and
            // when it is already open it sends Stop.
            if (!Kernel.Instance.TrialRunManagement.ServoIsOpen)
            {
                if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.OpenServo))
                {
                    MessageBoxEx.UseSystemLocalizedString = true;
                    MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunStepForm_ServoOpenFailure + "!", ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Kernel.Instance.TrialRunManagement.ServoIsOpen = true;
            }
            else
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
            }
            // The buttons are rebuilt from the command the manager now reports.
            UpdateTrialrunButton();
        }
        //jog复选框
        private void chkJog_CheckedChanged(object sender, EventArgs e)
        {
            //互斥
            if (chkJog.Checked == true)
            {
                // Checking one mode unchecks the other, but both may be left unchecked, which
                // means single (non-continuous) mode for jog and step.
                chkStep.Checked = false;
            }
        }
        //step复选框
        private void chkStep_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStep.Checked == true)
            {
                chkJog.Checked = false;
            }
        }
        //JOG+
        private void btnPositive_MouseDown(object sender, MouseEventArgs e)
        {
            // In range mode, a positive jog is ignored when there is no room left: max 1000 and
            // current 1000 give 0. The values come from the label texts that GetPosition last
            // wrote.
            if (Kernel.Instance.TrialRunManagement.RunWithRange)
            {
                int step = int.Parse(txtMax.Text) - int.Parse(txtCurrent.Text);
                if (step <= 0)
                {
                    return;
                }
            }
            // Unchecked means hold-to-move, which MouseUp ends with Stop. Checked sends the
            // continuous command, which MouseUp leaves running until Pause or another command.
            if (!chkJog.Checked)
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.TrialRunJogPositive);
            }
            else
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.SeriesJogPositive);
            }
            // Starts position polling; the tick then keeps the labels and button states in step
            // with the drive.
            timerTrialRun.Enabled = true;
        }
        private void btnPositive_MouseUp(object sender, MouseEventArgs e)
        {
            if (!chkJog.Checked)
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
            }
        }
        //JOG-
        private void btnNegative_MouseDown(object sender, MouseEventArgs e)
        {
            if (Kernel.Instance.TrialRunManagement.RunWithRange)
            {
                // The mirror check for the negative direction uses the room down to the minimum,
                // current minus min.
                int step =int.Parse(txtCurrent.Text) - int.Parse(txtMin.Text);
                if (step <= 0)
                {
                    return;
                }
            }
            if (!chkJog.Checked)
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.TrialRunJogNegative);
            }
            else
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.SeriesJogNegative);
            }
            timerTrialRun.Enabled = true;
        }
        private void btnNegative_MouseUp(object sender, MouseEventArgs e)
        {
            if (!chkJog.Checked)
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
            }
        }
        //Pause
        private void btnPause_Click(object sender, EventArgs e)
        {
            // The action depends on the manager's current command, not on the button label. Pause
            // and ContinueRun toggle each other. A running motion is recorded in pausedOnCommand
            // before pausing. No-motion states do nothing, and any other command is paused without
            // being recorded.
            switch (Kernel.Instance.TrialRunManagement.CurrentCommand)
            {
                case TrialRunCommand.Pause:
                    Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.ContinueRun);
                    break;
                case TrialRunCommand.ContinueRun:
                    Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Pause);
                    break;
                case TrialRunCommand.TrialRunJogPositive:
                case TrialRunCommand.TrialRunJogNegative:
                case TrialRunCommand.SeriesJogPositive:
                case TrialRunCommand.SeriesJogNegative:
                case TrialRunCommand.StepPositive:
                case TrialRunCommand.StepNegative:
                case TrialRunCommand.SeriesStepPositive:
                case TrialRunCommand.SeriesStepNegative:
                case TrialRunCommand.BackZero:
                    pausedOnCommand = Kernel.Instance.TrialRunManagement.CurrentCommand;
                    Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Pause);
                    break;
                case TrialRunCommand.None:
                case TrialRunCommand.CloseServo:
                case TrialRunCommand.OpenServo:
                case TrialRunCommand.Stop:
                    break;
                default:
                    Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Pause);
                    break;
            }
        }
        //回零
        private void btnZero_Click(object sender, EventArgs e)
        {
            // Back-to-zero runs without a hold requirement; the timer is started so progress and
            // button states update.
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.BackZero);
            timerTrialRun.Enabled = true;
        }
        //STEP+
        private void btnStepPositive_MouseDown(object sender, MouseEventArgs e)
        {
            // In range mode, a positive step needs at least one full step of room. The step size
            // is read from the first project item, StepProjectDataItems[0]. For example, max 1000
            // and current 900 with Step 200 leave 100 < 200, so a warning is shown and nothing
            // moves. With Step 100 the move is allowed.
            if (Kernel.Instance.TrialRunManagement.RunWithRange)
            {
                int step = int.Parse(txtMax.Text) - int.Parse(txtCurrent.Text);
                if (step < int.Parse(trsr.StepProjectDataItems[0].Step))
                {
                    MessageBoxEx.UseSystemLocalizedString = true;
                    MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunStepForm_DistanceMoreThanMax, ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // chkStep chooses a single step or a continuous series of steps.
            if (!chkStep.Checked)
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.StepPositive);
            }
            else
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.SeriesStepPositive);
            }
            timerTrialRun.Enabled = true;
        }
        /// <summary>
        /// Releasing does nothing: a step or step series runs until it finishes, is paused or is
        /// stopped.
        /// </summary>
        private void btnStepPositive_MouseUp(object sender, MouseEventArgs e)
        {

        }
        //STEP-
        private void btnStepNegative_MouseDown(object sender, MouseEventArgs e)
        {
            if (Kernel.Instance.TrialRunManagement.RunWithRange)
            {
                // The negative step checks the room down to the minimum against the same first-row
                // Step value.
                int step = int.Parse(txtCurrent.Text) - int.Parse(txtMin.Text);
                if (step < int.Parse(trsr.StepProjectDataItems[0].Step))
                {
                    MessageBoxEx.UseSystemLocalizedString = true;
                    MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunStepForm_DistanceLessThanMin, ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (!chkStep.Checked)
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.StepNegative);
            }
            else
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.SeriesStepNegative);
            }
            timerTrialRun.Enabled = true;
        }
        private void btnStepNegative_MouseUp(object sender, MouseEventArgs e)
        {
        }
        //SetZero
        private void SetZero()
        {
            // Only the three labels are reset; the track bar keeps its last range and value.
            txtCurrent.Text = "0";
            txtMax.Text = "0";
            txtMin.Text = "0";
        }
        //定时更新坐标位置
        private void timerTrialRun_Tick(object sender, EventArgs e)
        {
            // A failed read stops polling, but this tick still compares the state and may refresh
            // the buttons once more.
            if (!GetPosition())
            {
                timerTrialRun.Enabled = false;
            }
            // The buttons are rebuilt only when the command or the moving flag differs from the
            // previous tick, which avoids resetting them every 200 ms.
            if (lastCommand != Kernel.Instance.TrialRunManagement.CurrentCommand ||
                lastMoveFlag != Kernel.Instance.TrialRunManagement.Moving)
            {
                lastCommand = Kernel.Instance.TrialRunManagement.CurrentCommand;
                lastMoveFlag = Kernel.Instance.TrialRunManagement.Moving;
                UpdateTrialrunButton();
            }
        }
        //后退
        private void btnBack_Click(object sender, EventArgs e)
        {
            // The servo is closed without checking the result; the form then returns to
            // TestRunForm and suppresses the CloseTestRunForm notification.
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
            Kernel.Instance.TrialRunManagement.ServoIsOpen = false;
            MainForm form = this.MdiParent as MainForm;
            form.MdiWindowChangeHandler(typeof(TestRunForm));
            exitTestRunStep = false;
            Close();
        }
        //关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            // exitTestRunStep stays true on this route, so FormClosing notifies the trial-run
            // manager with CloseTestRunForm.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        //是否有报警存在,如果有报警打印并关闭伺服
        private bool AlarmExist()
        {
            // A nonzero MajorAlarm counts as an alarm. The servo is closed, the position labels
            // are zeroed, the motion controls are disabled and the alarm text is shown again.
            if (USBConnectManager.GetInstance().MajorAlarm != 0)
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
                SetZero();
                CloseFeed();
                USBConnectManager.GetInstance().AlarmInfoReShow();
                return true;
            }
            return false;
        }
        //窗体关闭时保证伺服区关闭
        private void TestRunStepForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every way out, including the alarm and disconnect paths that have already
            // sent CloseServo, so the servo never stays enabled after the form is gone.
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
            Kernel.Instance.TrialRunManagement.ServoIsOpen = false;
            timerTrialRun.Enabled = false;
            //解除usb连接状态监视
            USBConnectManager.GetInstance().UsbConnectChange -= ConnectStatusChange;
            USBConnectManager.GetInstance().AlarmScanHandler -= OnAlarmGenerate;
            //点击按钮关闭通知TestRunControl
            if (exitTestRunStep)
            {
                Kernel.Instance.TrialRunManagement.ExcuteOperateCmd(OperateCommand.CloseTestRunForm);
            }
        }
        //定时读取坐标值
        private bool GetPosition()
        {
            // ReadRunState refreshes the manager's pulse values; on failure the labels keep their
            // old text and the caller stops polling.
            if (!Kernel.Instance.TrialRunManagement.ReadRunState())
            {
                return false;
            }
            txtMax.Text = Kernel.Instance.TrialRunManagement.MaxPulseValue.ToString();
            txtCurrent.Text = Kernel.Instance.TrialRunManagement.CurrentPulseValue.ToString();
            txtMin.Text = Kernel.Instance.TrialRunManagement.MinPulseValue.ToString();
            // The axis is negated so that larger pulse counts sit to the left, matching the MAX
            // label on the left and MIN on the right. For example, min -500, max 800 and current
            // 200 give Minimum -800, Maximum 500 and Value -200.
            tbPosition.Maximum = -Kernel.Instance.TrialRunManagement.MinPulseValue;
            tbPosition.Minimum = -Kernel.Instance.TrialRunManagement.MaxPulseValue;
            // TrackBar.Value must fall between Minimum and Maximum, so this relies on the current
            // pulse count lying within the reported min and max.
            tbPosition.Value = -Kernel.Instance.TrialRunManagement.CurrentPulseValue;
            return true;
        }
        //重置按钮可用状态
        private void TrialrunButtonEnable()
        {
            //延迟初始化
            if (operationButtons == null)
            {
                // Same list as in TrlBtnDisExcept; whichever method runs first builds it.
                operationButtons = new List<Control>();
                operationButtons.Add(btnPositive);
                operationButtons.Add(btnNegative);
                operationButtons.Add(btnPause);
                operationButtons.Add(btnZero);
                operationButtons.Add(btnStepPositive);
                operationButtons.Add(btnStepNegative);
                operationButtons.Add(chkJog);
                operationButtons.Add(chkStep);
            }

            //所有按键可用
            foreach (Control ctr in operationButtons)
            {
                ctr.Enabled = true;
            }
        }
        //重置按钮全部不可用-除了except
        private void TrlBtnDisExcept(Control except)
        {
            //延迟初始化
            if (operationButtons == null)
            {
                operationButtons = new List<Control>();
                operationButtons.Add(btnPositive);
                operationButtons.Add(btnNegative);
                operationButtons.Add(btnPause);
                operationButtons.Add(btnZero);
                operationButtons.Add(btnStepPositive);
                operationButtons.Add(btnStepNegative);
                operationButtons.Add(chkJog);
                operationButtons.Add(chkStep);
            }

            //除except外所有按键不可用
            foreach (Control ctr in operationButtons)
            {
                // Passing null disables every control in the list.
                if (ctr != except)
                    ctr.Enabled = false;
            }
        }
        //根据命令的不同更新响应的按钮状态
        private void UpdateTrialrunButton()
        {
            // Sets the enabled controls and the pause button's look from the manager's current
            // command.
            switch (Kernel.Instance.TrialRunManagement.CurrentCommand)
            {
                case TrialRunCommand.CloseServo:
                    // Closing the servo disables all motion controls and restores the PAUSE face
                    // of the pause button.
                    TrlBtnDisExcept(null);
                    btnPause.Image = Resources.Pause;
                    btnPause.Text = "PAUSE";
                    break;
                case TrialRunCommand.OpenServo:
                    TrialrunButtonEnable();
                    btnPause.Image = Resources.Pause;
                    btnPause.Text = "PAUSE";
                    break;
                case TrialRunCommand.TrialRunJogPositive:
                    // During a hold-to-move jog, only the pressed button stays enabled.
                    TrlBtnDisExcept(btnPositive);
                    break;
                case TrialRunCommand.TrialRunJogNegative:
                    TrlBtnDisExcept(btnNegative);
                    break;
                case TrialRunCommand.SeriesJogPositive:
                case TrialRunCommand.SeriesJogNegative:
                case TrialRunCommand.StepPositive:
                case TrialRunCommand.StepNegative:
                case TrialRunCommand.BackZero:
                    // Continuous jog, single step and back-to-zero leave only Pause available. If
                    // the drive reports it is no longer moving, Stop is sent so that the next tick
                    // sees Stop and re-enables the buttons.
                    TrlBtnDisExcept(btnPause);
                    if (!Kernel.Instance.TrialRunManagement.Moving)
                    {
                        //修正命令
                        Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
                    }
                    break;
                case TrialRunCommand.SeriesStepPositive:
                case TrialRunCommand.SeriesStepNegative:
                    // No Stop correction here: a continuous step series may pause between steps
                    // while still running.
                    TrlBtnDisExcept(btnPause);
                    break;
                case TrialRunCommand.Pause:
                    TrlBtnDisExcept(btnPause);
                    btnPause.Image = Resources.Continue;
                    // While paused, the same button shows the continue image and resumes the
                    // motion.
                    btnPause.Text = "CONT.";
                    break;
                case TrialRunCommand.ContinueRun:
                    TrlBtnDisExcept(btnPause);
                    btnPause.Image = Resources.Pause;
                    btnPause.Text = "PAUSE";
                    // Resuming a paused step series is exempt from the Stop correction, for the
                    // same reason as the series step case above.
                    if (!Kernel.Instance.TrialRunManagement.Moving && pausedOnCommand != TrialRunCommand.SeriesStepNegative && pausedOnCommand != TrialRunCommand.SeriesStepPositive)
                    {
                        //修正命令
                        Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
                    }
                    break;
                case TrialRunCommand.Stop:
                    // While the drive is still decelerating after Stop, the buttons are left as
                    // they are; a later tick enables them once Moving turns false.
                    if (!Kernel.Instance.TrialRunManagement.Moving)
                    {
                        TrialrunButtonEnable();
                        btnPause.Image = Resources.Pause;
                        btnPause.Text = "PAUSE";
                    }
                    break;
                default:
                    // Any other command locks all motion controls.
                    TrlBtnDisExcept(null);
                    btnPause.Image = Resources.Pause;
                    btnPause.Text = "PAUSE";
                    break;
            }
            // The grids are read-only during every motion, pause or continue command, so
            // parameters cannot change mid-run.
            if (Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.TrialRunJogPositive ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.TrialRunJogNegative ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.SeriesJogPositive ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.SeriesJogNegative ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.StepPositive ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.StepNegative ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.SeriesStepPositive ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.SeriesStepNegative ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.BackZero ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.Pause ||
                Kernel.Instance.TrialRunManagement.CurrentCommand == TrialRunCommand.ContinueRun)
            {
                dgvPrjData.ReadOnly = true;
                dgvFunction.ReadOnly = true;
            }
            else
            {
                dgvPrjData.ReadOnly = false;
                dgvFunction.ReadOnly = false;
            }
        }
        //判断伺服是否已经开启
        private void timerServoEnable_Tick(object sender, EventArgs e)
        {
            // Polled every 500 ms from start-up. The first time either status query returns true,
            // the timer stops, the user is warned and the form closes, going through the normal
            // FormClosing path.
            if (Kernel.Instance.TrialRunManagement.GetServoStatus() || Kernel.Instance.TrialRunManagement.ReadStatusKind())
            {
                timerServoEnable.Enabled = false;
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, ServoDriverRS232.Properties.Resources.TestRunStepForm_ServoAlreadyOpen + "!", ServoDriverRS232.Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
            }
        }

    }
}
