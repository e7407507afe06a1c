/*
 * A dialog for setting the trial-run range of a servo drive: on load it binds two parameter grids
 * to the item lists of a shared TestRunSettingReader, listens for connection and alarm events,
 * locks its inputs and sends every stored parameter to the drive. The start button switches
 * between unlocking the inputs and closing the servo, and only after the servo-open button
 * succeeds do the jog buttons and the go-to button work. While a jog button is held, a 200 ms
 * timer polls the pulse values into the text fields and the track bar until the drive reports it
 * has stopped. Grid edits are checked against the row's "min~max" range text and sent through
 * SendParameter, which maps each row number to a drive parameter index. Skip and go-to write
 * parameters 14 and 15, switch the parent window to the step form and clear exitTestRun so that
 * closing leaves the servo alone; a 500 ms timer closes the form if the servo is reported open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using System.Text.RegularExpressions;
using ServoDriverRS232;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    public partial class TestRunForm : Office2007Form
    {
        /// <summary>
        /// Null until TestRun_Load assigns the singleton; SendAllParameter and both grid handlers
        /// dereference it, so none of them may run before Load.
        /// </summary>
        private TestRunSettingReader trsr = null;
        /// <summary>
        /// Stays true for every close path (user close, disconnect, servo opened elsewhere) so
        /// FormClosing closes the servo; only the skip and go-to buttons set it false just before
        /// Close.
        /// </summary>
        private bool exitTestRun = true;

        // 是否开始试运转流程
        private bool trialRunEnable;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TestRunForm()
        {
            // Must run first: the resource texts below overwrite the designer's header and button
            // texts.
            InitializeComponent();

            // 设置文本
            ProjectName.HeaderText = Resources.TestRunForm_ProjectName;
            Range.HeaderText = Resources.GainForm_Range;
            Value.HeaderText = Resources.TestParameter_Value;
            Unit.HeaderText = Resources.GainForm_Unit;
            ProtectFunction.HeaderText = Resources.TestRunForm_SetProFunc;
            FunctionRange.HeaderText = Resources.GainForm_Range;
            FunctionValue.HeaderText = Resources.TestParameter_Value;
            FunctionUnit.HeaderText = Resources.GainForm_Unit;
            btnSeroClose.Text = Resources.TestRunForm_State;
            btnSeroOpen.Text = Resources.TestRunForm_ServoOpen;
            btnSkip.Text = Resources.TestRunForm_Skip;
            btnGoTo.Text = Resources.TestRunForm_ToTestRun;
            this.groupPanel1.Text = Resources.CommonNoticeTitle;
            this.labelX3.Text = Resources.TestRunForm_DescripMessage3;
            this.labelX2.Text = Resources.TestRunForm_DescripMessage2;
            this.labelX1.Text = Resources.TestRunForm_DescripMessage1;
            this.Text = Resources.TestRunForm_OperatingRange;

            // In en-US the function grid is 25 pixels taller (136 against 111); Load later turns
            // on row wrapping, so its rows can grow.
            if (LanguageManager.ReadLanguage() == "en-US")
            {
                this.dgvFunction.Size = new System.Drawing.Size(353, 136);
            }
            else
            {
                this.dgvFunction.Size = new System.Drawing.Size(353, 111);
            }
            // With auto generation off, binding the lists shows only the four designer columns,
            // matched by DataPropertyName, instead of adding a column for each public property.
            dgvFunction.AutoGenerateColumns = false;
            dgvPrjData.AutoGenerateColumns = false;
            dgvFunction.BackgroundColor = System.Drawing.Color.FromArgb(207, 221, 238);
            dgvPrjData.BackgroundColor = System.Drawing.Color.FromArgb(207, 221, 238);

        }

        /// <summary>
        /// Order matters: the reader is fetched before it is bound and before SendAllParameter
        /// reads it, and DisableTrialRun leaves only the start button usable until the user clicks
        /// it.
        /// </summary>
        private void TestRun_Load(object sender, EventArgs e)
        {

            trsr = TestRunSettingReader.GetInstance();

            
            // Both handlers post their work with BeginInvoke so the control changes run on the
            // form's thread; FormClosing removes these subscriptions again.
            USBConnectManager.GetInstance().UsbConnectChange += new USBConnectManager.UsbConnectStatusChangeDelegate(ConnectStatusChange);
            USBConnectManager.GetInstance().AlarmScanHandler += new USBConnectManager.AlarmScanDelegate(OnAlarmGenerate);
            this.WindowState = FormWindowState.Normal;
            dgvPrjData.DataSource = trsr.ProjectDataItems;
            dgvFunction.DataSource = trsr.FunctionDataItems;
            DisableTrialRun();
            Kernel.Instance.TrialRunManagement.ExcuteOperateCmd(OperateCommand.OpenTestRunForm);  
            btnSeroClose.Focus();
            // Sends every grid value to the drive once when the form opens; the return value is
            // not checked here.
            SendAllParameter();
            // Row auto sizing with wrapping lets long function names in the first column raise the
            // row height.
            dgvFunction.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dgvFunction.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgvFunction.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dgvFunction.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// Usb连接状态改变处理
        /// </summary>
        /// <param name="isConnected">true:连接成功;false:连接失败.</param>
        private void ConnectStatusChange(bool isConnected)
        {           
            //如果RS232断开连接则执行跳转处理.
            if (false == isConnected)
            {
                // Both jog timers are stopped before closing so no tick polls the drive after the
                // link is gone.
                Action cmd = () =>
                {
                    this.timerPositive.Enabled = false;
                    this.timerNegative.Enabled = false;
                    DisableTrialRun();

                    this.Close();
                };
                // Queues the shutdown on the form's thread and returns at once to the event's
                // caller.
                this.BeginInvoke(cmd);
            }
       }

        /// <summary>
        /// 报警发生处理
        /// </summary>
        private void OnAlarmGenerate(bool alarmExist)
        {
            // The alarm scan reports false as well; only a present alarm stops jogging and closes
            // the servo.
            if (!alarmExist)
            {
                return;
            }

            Action alarmCmd = () =>
            //报警发生
            {
                this.timerPositive.Enabled = false;
                this.timerNegative.Enabled = false;
                DisableTrialRun();

                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
            };
            this.BeginInvoke(alarmCmd);
        }

        /// <summary>
        /// 禁用试运转
        /// </summary>
        private void DisableTrialRun()
        {
            // Leaves only the start button active, resets its text to the start label and clears
            // trialRunEnable so its next click calls EnableTrialRun instead of closing the servo.
            dgvPrjData.Enabled = false;
            dgvFunction.Enabled = false;
            btnSeroOpen.Enabled = false;
            btnPositive.Enabled = false;
            btnNegative.Enabled = false;
            txtMax.Enabled = false;
            txtMin.Enabled = false;
            btnSkip.Enabled = false;
            btnGoTo.Enabled = false;

            this.btnSeroClose.Text = Resources.TestRunForm_State;
            this.trialRunEnable = false;
        }
        /// <summary>
        /// 开启可试运转
        /// </summary>
        private void EnableTrialRun()
        {
            // Unlocks the grids, the limit boxes, servo-open and skip; the jog and go-to buttons
            // stay disabled until btnSeroOpen_Click succeeds.
            dgvPrjData.Enabled = true;
            dgvFunction.Enabled = true;
            btnSeroOpen.Enabled = true;
            txtMax.Enabled = true;
            txtMin.Enabled = true;
            //允许跳过
            this.btnSkip.Enabled = true;

            // The same button now carries the servo-close label, and trialRunEnable makes its next
            // click close the servo.
            this.btnSeroClose.Text = Resources.TestRunForm_ServoClosed;
            this.trialRunEnable = true;
        }
        /// <summary>
        /// Maps a 1-based row number to a drive parameter index: type 0 (project rows) maps No 1
        /// and 2 to 0 and 1, type 1 (function rows) maps No 1 to 4 to 10 to 13. For example,
        /// function row No 3 with value 50 calls SetupRunParameter(12, 50). An unmapped No or a
        /// failed send returns false; a type other than 0 or 1 sends nothing and returns true.
        /// </summary>
        private bool SendParameter(int no, int value,int type)
        {
            bool result=false;
            if (type == 0)
            {
                int noTmp=-1;
                if (no == 1) { noTmp = 0; }
                if (no == 2) { noTmp = 1; }
                if (noTmp == -1)
                {
                    return false;
                }
                result = Kernel.Instance.TrialRunManagement.SetupRunParameter(noTmp, value);
                if (result == false)
                {
                    return false;
                }
            }

            if (type == 1)
            {
                int noTmp = -1; 
                if (no == 1) { noTmp = 10; }
                if (no == 2) { noTmp = 11; }
                if (no == 3) { noTmp = 12; }
                if (no == 4) { noTmp = 13; }
                if (noTmp == -1)
                {
                    return false;
                }
                result = Kernel.Instance.TrialRunManagement.SetupRunParameter(noTmp, value);
                if (result == false)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Sends all project items, then all function items, and stops with false at the first
        /// failed send. With both lists empty the result stays false.
        /// </summary>
        private bool SendAllParameter()
        {
            bool result=false;
            //发送项目参数
            foreach (ProjectData prjDataItem in trsr.ProjectDataItems)
            {
                result = SendParameter(prjDataItem.No, int.Parse(prjDataItem.Value),0);
                if (result == false)
                {
                    return false;
                }
            }

            //发送功能参数
            foreach (FunctionData functionDataItem in trsr.FunctionDataItems)
            {
                if (functionDataItem.Value.Contains("."))
                {
                    // A value with a decimal point is scaled by ten before sending, so "1.5"
                    // becomes 15.
                    result = SendParameter(functionDataItem.No, int.Parse((double.Parse(functionDataItem.Value) * 10).ToString()), 1);
                }
                else
                {
                    result = SendParameter(functionDataItem.No, int.Parse(functionDataItem.Value),1);
                }
                if (result == false)
                {
                    return false;
                }
                
            }
            return result;
        }

        /// <summary>
        /// 清空试运转区域的数据显示
        /// </summary>
        private void SetZero()
        {
            // Only the three text fields go back to "0"; the track bar keeps its last range and
            // position.
            txtCurrent.Text = "0";
            txtMin.Text = "0";
            txtMax.Text = "0";
        }



        /// <summary>
        /// 伺服关闭/可试运转授权
        /// </summary>
        private void btnSeroClose_Click(object sender, EventArgs e)
        {
            //可试运转授权
            if (!trialRunEnable)
            {
                // The first click only unlocks the inputs; nothing is sent to the drive.
                EnableTrialRun();
                return;
            }

            //伺服关闭
            DisableTrialRun();

            //伺服断开
            if (Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo))
            {
                // 把伺服状态赋为断开
                Kernel.Instance.TrialRunManagement.ServoIsOpen = false;
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_AbnorPro+"!", Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // Runs whether the close command succeeded or failed.
            SetZero();
        }
        /// <summary>
        /// 伺服开启
        /// </summary>
        private void btnSeroOpen_Click(object sender, EventArgs e)
        {
            //伺服异常，禁止伺服开启
            if (AlarmExist())
            {
                // AlarmExist has already closed the servo, locked the inputs and shown the alarm
                // again.
                return;
            }

            //伺服开启
            if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.OpenServo))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_ServoOpenFailure+"!", Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //把伺服状态赋为"可试运转开启状态"
            Kernel.Instance.TrialRunManagement.ServoIsOpen = true;

            // Jog and go-to become available only after the servo is confirmed open.
            EnableTrialRun();
            btnPositive.Enabled = true;
            btnNegative.Enabled = true;
            btnGoTo.Enabled = true;

            // Resends all parameters now that the servo is on.
            SendAllParameter();//开启SERVO之后向下位机发送参数
        }
        /// <summary>
        /// 使用计时器，不断从下位机获取当前值
        /// </summary>
        private void GetPosition(Timer t)
        {
             // ReadRunState refreshes the pulse values read below; if it fails, the timer passed
             // in is stopped so that jog direction stops polling.
             if (!Kernel.Instance.TrialRunManagement.ReadRunState())
             {
                 t.Enabled = false;
                  return;
             }

             txtMax.Text = Kernel.Instance.TrialRunManagement.MaxPulseValue.ToString();
             txtCurrent.Text = Kernel.Instance.TrialRunManagement.CurrentPulseValue.ToString(); ;
             txtMin.Text = Kernel.Instance.TrialRunManagement.MinPulseValue.ToString();

             //值域为负值（jog -）最小值对应显示最大值，值域为正值（jog +）最小值对应显示最小值
             tbPosition.Maximum = -Kernel.Instance.TrialRunManagement.MinPulseValue;
             // The track bar range and value are negated, so with Min -2000, Max 5000 and current
             // 1000 it gets Minimum -5000, Maximum 2000 and Value -1000, and positive motion moves
             // the thumb toward its low end.
             tbPosition.Minimum = -Kernel.Instance.TrialRunManagement.MaxPulseValue;
             tbPosition.Value = -Kernel.Instance.TrialRunManagement.CurrentPulseValue;

             //解决一些不必要的消息堵塞问题
             Application.DoEvents();
        }
        /// <summary>
        /// Jog(+)，计时器，1/5秒执行
        /// </summary>
        private void timerPosition_Tick(object sender, EventArgs e)
        {
            // Polls every 200 ms while jogging forward; once Moving turns false the timer stops
            // and the reverse button is enabled again.
            GetPosition(timerPositive);
            if (!Kernel.Instance.TrialRunManagement.Moving)
            {
                timerPositive.Enabled = false;
                btnNegative.Enabled = true;
            }
        }
        /// <summary>
        /// Jog(+)
        /// </summary>
        private void btnPositive_MouseDown(object sender, MouseEventArgs e)
        {
            // The reverse button is disabled so both directions cannot be jogged together; the
            // tick handler enables it again after motion ends.
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.JogPositive);
            timerPositive.Enabled = true;
            btnNegative.Enabled = false;
        }
        /// <summary>
        /// Jog停止,这种停止方法：鼠标松手，JOG（+）立即停止
        /// </summary>
        private void btnPositive_MouseUp(object sender, MouseEventArgs e)
        {
            // Only sends Stop; timerPositive keeps polling until Moving reports false, so the
            // final position is still read.
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
        }
        /// <summary>
        /// Jog（-）
        /// </summary>
        private void btnNegative_MouseDown(object sender, MouseEventArgs e)
        {
            // Mirror of the forward jog: the forward button stays disabled until timerNegative
            // sees the motion end.
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.JogNegative);
            timerNegative.Enabled = true;
            btnPositive.Enabled = false;
        }
        /// <summary>
        /// Jog停止,这种停止方法：鼠标松手，JOG（-）立即停止
        /// </summary>
        private void btnNegative_MouseUp(object sender, MouseEventArgs e)
        {
            // As with the forward jog, polling continues until the drive reports it has stopped.
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
        }

        /// <summary>
        /// 实时获取当前值(负值)
        /// </summary>
        private void timerNegative_Tick(object sender, EventArgs e)
        {
            // Same polling as the forward timer, but stops timerNegative and enables the forward
            // button.
            GetPosition(timerNegative);
            if (!Kernel.Instance.TrialRunManagement.Moving)
            {
                timerNegative.Enabled = false;
                btnPositive.Enabled = true;
            }
        }
        /// <summary>
        /// 检查输入是否为整数
        /// </summary>
        private bool CheckIsInt(string src)
        {
            // Accepts an optional sign followed by digits, such as "+12", "-3" or "007"; "1.5", ""
            // and " 4" fail. The digit count is not limited, so an overlong number still passes
            // here.
            Regex r = new Regex(@"^(\-|\+)?\d+$");
            if (r.IsMatch(src))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检查输入是否为小数
        /// </summary>
        private bool CheckIsDouble(string src)
        {
            // Accepts digits, a point and exactly one digit, such as "1.5"; "1.25", ".5" and
            // "-1.5" fail.
            Regex r = new Regex(@"^[0-9]+\.[0-9]{1}$");
            if (r.IsMatch(src))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 最大值输入检查
        /// </summary>
        private void txtMax_Leave(object sender, EventArgs e)
        {
            // On bad input the text stays as typed; the user only gets a notice and the text is
            // selected.
            if (this.CheckIsInt(txtMax.Text.Trim()) == false)
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_InputNumber+"!",Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtMax.SelectAll();
            }
        }
        /// <summary>
        /// 最小值输入检查
        /// </summary>
        private void txtMin_Leave(object sender, EventArgs e)
        {
            if (this.CheckIsInt(txtMin.Text.Trim()) == false)
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_InputNumber+"!",Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtMin.SelectAll();
            }
        }
        /// <summary>
        /// 项目数值数据表输入处理
        /// </summary>
        private void dgvPrjData_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Finds the bound item whose name matches the edited row and sends that item's value
            // as a project parameter; the value is read back from trsr.ProjectDataItems.
            try
            {
                string valueInput = dgvPrjData.Rows[e.RowIndex].Cells["Value"].Value.ToString();
                foreach (ProjectData item in trsr.ProjectDataItems)
                {
                    if (item.ProjectName == dgvPrjData.Rows[e.RowIndex].Cells["ProjectName"].Value.ToString())
                    {
                        int val = int.Parse(item.Value);
                        item.Value = val.ToString();
                        //发送参数
                        if (SendParameter(item.No, val,0)==false)
                        {
                            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_SentFailed, Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // A failed send stops here, so the jog speed row in the function grid
                            // is not updated.
                            break;
                        }

                        //JOG Speed的发送
                        if (e.RowIndex == 0)
                        {
                            // Editing the first project row also sets function row 0 to twice that
                            // value with a floor of 60: 20 gives 40, raised to 60, and 45 gives
                            // 90. The end-edit handler is then called directly, so that row is
                            // stored and sent like a user edit but bypasses
                            // dgvFunction_CellValidating.
                            int val_function = int.Parse(item.Value) * 2;
                            if (val_function < 60) { val_function = 60; }
                            dgvFunction.Rows[0].Cells["FunctionValue"].Value = val_function.ToString();
                            DataGridViewCellEventArgs e_EndEdit = new DataGridViewCellEventArgs(2, 0);
                            dgvFunction_CellEndEdit(sender, e_EndEdit);
                        }
                        break;
                    }
                }

            }
            catch (Exception ex) 
            {
                // Any failure here, such as a null cell or a number that cannot be parsed, is only
                // logged and not shown to the user.
                LogManager.WriteLog(LogLevel.Information, "TestRun", ex.Message);
            }
        }
        /// <summary>
        /// 项目数值数据表输入验证
        /// </summary>
        private void dgvPrjData_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try 
            {
                // Only column 2, the editable value column, is checked.
                if (e.ColumnIndex != 2)
                {
                    return;
                }

                string val = e.FormattedValue.ToString();
                if (!CheckIsInt(val))
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_InputInteger, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    // e.Cancel keeps the cell in edit mode, and CancelEdit puts back the value the
                    // cell had before the edit.
                    dgvPrjData.CancelEdit();
                    return;
                }
                // The range text is "min~max": with "0~3000", an input of 3500 is rejected. A
                // negative bound such as "-100~100" still splits correctly, because only '~'
                // separates the parts.
                string[] valRange = dgvPrjData.Rows[e.RowIndex].Cells["Range"].Value.ToString().Split('~');
                if (int.Parse(val) < int.Parse(valRange[0]) || int.Parse(val) > int.Parse(valRange[1]))
                {
                    DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                    DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_InputBeyondValue + valRange[0] + "~" + valRange[1], Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    dgvPrjData.CancelEdit();
                    return;
                }
            }
            catch(Exception)
            {
                // An exception, such as unparsable range text, cancels the edit without setting
                // e.Cancel, so the cell leaves edit mode with its old value.
                dgvPrjData.CancelEdit();
            }
           
        }
        /// <summary>
        /// 功能数据表输入数值处理
        /// </summary>
        private void dgvFunction_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Unlike the project grid, the value is parsed from the edited cell text and then
            // written into the matching item.
            try
            {
                string valueInput = dgvFunction.Rows[e.RowIndex].Cells["FunctionValue"].Value.ToString();
                int val;
                foreach (FunctionData item in trsr.FunctionDataItems)
                {
                    if (item.ProtectFunction == dgvFunction.Rows[e.RowIndex].Cells["ProtectFunction"].Value.ToString())
                    {
                        val = int.Parse(valueInput);
                        item.Value = val.ToString();
                        if (SendParameter(item.No, val,1)==false)
                        {
                            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                            DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_SentFailed, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        // Runs even when the send failed, so a linked RelatedPr is told about the
                        // new value anyway.
                        if (item.RelatedPr != null)
                        {
                            item.RelatedPr.ReceiveValue();
                        }
                        break;
                    }
                }            
            }
            catch(Exception ex) 
            {
                LogManager.WriteLog(LogLevel.Information,"TestRun", ex.Message);
            }
        }
        
        /// <summary>
        /// 功能数据表输入验证
        /// </summary>
        private void dgvFunction_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Same checks as the project grid, but the added TryParse also rejects digit strings
            // too large for an int, and there is no try/catch around the range parsing.
            if (e.ColumnIndex != 2)
            {
                return;
            }

            string val = e.FormattedValue.ToString();
            string[] ranges = dgvFunction.Rows[e.RowIndex].Cells["FunctionRange"].Value.ToString().Split('~');
            int parsedVal;
            if (!CheckIsInt(val) || !int.TryParse(val, out parsedVal))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_InputInteger, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                dgvFunction.CancelEdit();
                return;
            }
            if (int.Parse(val) < int.Parse(ranges[0]) || int.Parse(val) > int.Parse(ranges[1]))
            {
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_InputBeyondValue + ranges[0] + "~" + ranges[1], Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                dgvFunction.CancelEdit();
                return;
            }
        }
        /// <summary>
        /// 退出
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 跳过试运转（软极限极限范围不生效）
        /// </summary>
        private void btnSkip_Click(object sender, EventArgs e)
        {
            // Asks for confirmation; on OK it turns range checking off and writes wide fixed
            // limits to parameters 15 and 14.
            DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
            if (DevComponents.DotNetBar.MessageBoxEx.Show(Resources.TestRunForm_ScopeInvaild, Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                //下发（极限撤掉后的）值域值
                Kernel.Instance.TrialRunManagement.RunWithRange = false;
                Kernel.Instance.TrialRunManagement.SetupRunParameter(15, 1073741823);
                Kernel.Instance.TrialRunManagement.SetupRunParameter(14, -1073741823);

                // The step form is opened before this form closes, and exitTestRun is cleared so
                // FormClosing neither closes the servo nor sends CloseTestRunForm.
                MainForm mainForm = this.MdiParent as MainForm;
                mainForm.MdiWindowChangeHandler(typeof(TestRunStepForm));
                exitTestRun = false;
                this.Close();
            }
        }
        /// <summary>
        /// 跳转到试运转（软极限极限范围生效）
        /// </summary>
        private void btnGoTo_Click(object sender, EventArgs e)
        {
            //下发（极限生效后的）值域值
            Kernel.Instance.TrialRunManagement.RunWithRange = true;
            // The limits are the last polled Max/Min pulse values held by TrialRunManagement; the
            // text in txtMax and txtMin is not read.
            Kernel.Instance.TrialRunManagement.SetupRunParameter(15, Kernel.Instance.TrialRunManagement.MaxPulseValue);
            Kernel.Instance.TrialRunManagement.SetupRunParameter(14, Kernel.Instance.TrialRunManagement.MinPulseValue);

            MainForm mainForm = this.MdiParent as MainForm;
            mainForm.MdiWindowChangeHandler(typeof(TestRunStepForm));
            exitTestRun = false;
            this.Close();
        }

        /// <summary>
        /// 检查当前报警信息
        /// </summary>
        private bool AlarmExist()
        {
            // A non-zero major alarm closes the servo, clears the display, locks every input and
            // shows the alarm information again before the caller is told to stop.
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

        /// <summary>
        /// 关闭所有输入
        /// </summary>
        private void CloseFeed()
        {
            // Locks everything, including the start button's ability to close the servo, by
            // resetting trialRunEnable through DisableTrialRun.
            DisableTrialRun();
            this.btnSkip.Enabled = false;
            this.btnSeroOpen.Enabled = false;
            this.btnGoTo.Enabled = false;
        }
        /// <summary>
        /// FormClosing事件处理.
        /// </summary>
        private void TestRunForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Covers user close, disconnect and servo opened elsewhere; only skip and go-to clear
            // exitTestRun first.
            if (exitTestRun)//这一步区分是主动退出或是流程内部退出，主动退出才停止下位机程序。
            {
                Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
                Kernel.Instance.TrialRunManagement.ExcuteOperateCmd(OperateCommand.CloseTestRunForm);//test run timingstatus修改
            }
            //取消面板关闭显示错误
            USBConnectManager.GetInstance().UsbConnectChange -= new USBConnectManager.UsbConnectStatusChangeDelegate(ConnectStatusChange);
            // Removing with a new delegate instance works because delegates compare equal when
            // they have the same target and method.
            USBConnectManager.GetInstance().AlarmScanHandler -= new USBConnectManager.AlarmScanDelegate(OnAlarmGenerate);
            SetZero();
        }
        /// <summary>
        /// 半秒扫描SERVO是否被CN1、ModBus打开.
        /// </summary>
        private void timerServoEnable_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms from construction; the timer is switched off before the modal
            // message box so no further ticks fire while it is shown, and the form then closes.
            if (Kernel.Instance.TrialRunManagement.GetServoStatus() || Kernel.Instance.TrialRunManagement.ReadStatusKind())
            {
                timerServoEnable.Enabled = false;
                DevComponents.DotNetBar.MessageBoxEx.UseSystemLocalizedString = true;
                DevComponents.DotNetBar.MessageBoxEx.Show(this, Resources.TestRunForm_ExtServoAlreadyOpen + "!", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
        }

    }
}
