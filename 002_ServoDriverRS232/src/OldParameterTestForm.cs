/*
 * Runs a three-step bench routine on a servo driver: it writes the driver model and production
 * number, jogs the motor and checks the recorded speed, then loads a parameter file and writes it
 * to EEPROM. At load time the combo boxes are filled from the model catalogue in modelConfig, and
 * each selection change writes its index back into that catalogue and refreshes the model label.
 * btnStartTest_Click checks the input and writes the code, then calls btnSpeedTest_Click, which
 * starts the jog and the stopTimer. The timer's tick, MouseUpMethod, ends the jog, judges the wave
 * data in GetCalcData and runs ImportOldParameter. All steps run on the UI thread and share
 * TestMessage, UserEstop and IsBusyRunning.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.IO;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    public partial class OldParameterTestForm : Office2007Form
    {
        /// <summary>
        /// Set by the stop button and cleared at the start of each run. MouseUpMethod and the jog
        /// start read it to skip the remaining steps.
        /// </summary>
        public bool UserEstop = false;
        /// <summary>
        /// Signature of the delegate held in delTest, whose asynchronous result TaskFinished
        /// collects.
        /// </summary>
        private delegate bool DelAngleTest();
        #region 变量
        /// <summary>
        /// 获取电机的信息
        /// </summary>
        public MotorFormatManager modelConfig = new MotorFormatManager();
        /// <summary>
        /// True from the moment the servo opens for the jog until MouseUpMethod finishes. While it
        /// is set, the form refuses to close and the Enter shortcut does nothing.
        /// </summary>
        public bool IsBusyRunning = false;
        private AppVersion appInfo = new AppVersion();
        /// <summary>
        /// Jog speed passed to the trial-run manager. Each run sets it back to 500, which is the
        /// centre of the pass window used in GetCalcData.
        /// </summary>
        public int UserSetJogSpeed = 500;
        private bool UseAutoTest = true;

        /// <summary>
        /// Static, so the chosen parameter file path is shown again when a new instance of the form
        /// loads.
        /// </summary>
        static string fileName = "";
        /// <summary>
        /// Static model string with spaces removed. When it is set, the next form instance restores
        /// the driver selection from it instead of loading the default model.
        /// </summary>
        static string lastDriverModel;

        private DelAngleTest delTest;
        /// <summary>
        /// Reset by InitTest; TaskFinished treats a true value as a stopped test.
        /// </summary>
        private bool TestFailed = false;
        private bool result1 = true;
        /// <summary>
        /// Running log of the whole test. Every step appends to it and then copies the full text
        /// into textBox1, so the box always shows the complete history of the current run.
        /// </summary>
        private StringBuilder TestMessage = new StringBuilder();
        #endregion
        public OldParameterTestForm()
        {      
            InitializeComponent();            
        }
        #region 基础参数
        /// <summary>
        /// Without an open USB link the method shows an error and returns at once, so the combo
        /// boxes stay empty for the life of the form.
        /// </summary>
        private void OldParameterTestForm_Load(object sender, EventArgs e)
        {
            if (!USBCommunicate.IsOpen)
                if (!USBCommunicate.Open())
                {
                    MessageBoxEx.Show("与驱动器通信失败，请检查线路！");
                    return;
                }


            var capacity = modelConfig.MotorFormatDetails.FirstOrDefault(d=>d.Description.Contains("惯量类型"));
            // Each block below fills one combo box with the option values of one catalogue entry,
            // found by a substring of its description. If an entry is missing, the method returns,
            // and the later combos and the model restore are skipped.
            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("适用电机容量"));
            if (capacity == null)
                return;
            comboBoxCapacity.Items.Clear();
            foreach (var img in capacity.Options)
            {
                comboBoxCapacity.Items.Add(img.Value);
            }

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("额定工作电压"));
            if (capacity == null)
                return;
            comboBoxDrvVoltage.Items.Clear();
            foreach (var img in capacity.Options)
            {
                comboBoxDrvVoltage.Items.Add(img.Value);
            }

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("接口类型"));
            if (capacity == null)
                return;
            comboBoxInterface.Items.Clear();
            foreach (var img in capacity.Options)
            {
                comboBoxInterface.Items.Add(img.Value);
            }

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("反馈元件"));
            if (capacity == null)
                return;
            comboBoxFeedback.Items.Clear();
            foreach (var img in capacity.Options)
            {
                comboBoxFeedback.Items.Add(img.Value);
            }

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("控制方式"));
            if (capacity == null)
                return;
            comboBoxCtrlMode.Items.Clear();
            foreach (var img in capacity.Options)
            {
                comboBoxCtrlMode.Items.Add(img.Value);
            }

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("驱动器系列"));
            if (capacity == null)
                return;
            cmbDriverSeries.Items.Clear();
            foreach (var img in capacity.Options)
            {
                cmbDriverSeries.Items.Add(img.Value);
            }
            // Setting SelectedIndex here raises cmbDriverSeries_SelectedIndexChanged, which writes
            // the same index back and refreshes the model label and info box.
            cmbDriverSeries.SelectedIndex = capacity.SelectIndex;

            // Only the form's direct children are visited by this loop.
            foreach (var controlItem in Controls)
            {
                if (controlItem is ComboBoxEx)
                {
                    Resiging.SetComBox((ComboBoxEx)controlItem);
                }
            }
            // On the first open, the catalogue gets its default model. On later opens it is
            // rebuilt from the model string kept in lastDriverModel, and the label is updated only
            // when that parse succeeds.
            if (string.IsNullOrEmpty(lastDriverModel))
            {
                modelConfig.LoadDefaultModel();
            }
            else
            {
                var ret = modelConfig.SetIndexFromDriverSn(lastDriverModel);
                if (ret)
                {
                    labelMotorModel.Text = modelConfig.GetDriverSerialNumber();
                }
            }
            txbFilePath.Text = fileName;
        }
        /// <summary>
        /// Copies each catalogue entry's SelectIndex into its combo box, for example after Load has
        /// restored a model from lastDriverModel. Each assignment raises that combo's
        /// SelectedIndexChanged handler, which writes the same value back and refreshes the labels.
        /// A missing entry stops the chain early.
        /// </summary>
        private void UpdateDriverSelection()
        {
            var capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("适用电机容量"));
            if (capacity == null)
                return;
            comboBoxCapacity.SelectedIndex = capacity.SelectIndex;

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("额定工作电压"));
            if (capacity == null)
                return;
            comboBoxDrvVoltage.SelectedIndex = capacity.SelectIndex;

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("接口类型"));
            if (capacity == null)
                return;
            comboBoxInterface.SelectedIndex = capacity.SelectIndex;

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("反馈元件"));
            if (capacity == null)
                return;
            comboBoxFeedback.SelectedIndex = capacity.SelectIndex;

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("控制方式"));
            if (capacity == null)
                return;
            comboBoxCtrlMode.SelectedIndex = capacity.SelectIndex;

            capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("驱动器系列"));
            if (capacity == null)
                return;
            cmbDriverSeries.SelectedIndex = capacity.SelectIndex;
        }
        /// <summary>
        /// 电机详细信息
        /// </summary>
        /// <param name="innerType"></param>
        /// <returns></returns>
        private string GetMotorDetailsInfoString(string innerType)
        {
            // Returns an empty string unless innerType is exactly 10 characters long. It reads
            // fixed positions: 0-3 series, 4-5 power, 6 voltage, 7 encoder, 8 design order and 9
            // structure.
            string infoDetail = "";
            if (string.IsNullOrEmpty(innerType) || innerType.Length != 10)
                return infoDetail;
            //电机系列
            var serials = innerType.Substring(0, 4);
            var motorSeries = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("惯量类型"));
            if (motorSeries != null)
            {
                // Side effect: the catalogue's SelectIndex is set to the matching option, or to -1
                // when FindIndex finds no option with that sign.
                motorSeries.SelectIndex = motorSeries.Options.FindIndex(d => d.Sign == serials);
                var detail = motorSeries.Options.Find(d => d.Sign == serials);
                var motorType = detail == null ? "未配置" : detail.Value;
                infoDetail = infoDetail + "电机系列：" + motorType + "\r\n";
            }
            //额定输出功率
            var power = innerType.Substring(4, 2);
            // Power codes are stored without a leading zero, so "04" is looked up as "4", while
            // "15" stays "15".
            if (power.StartsWith("0"))
                power = power.Substring(1);
            var powerType = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("额定输出功率"));
            if (powerType != null)
            {
                powerType.SelectIndex = powerType.Options.FindIndex(d => d.Sign == power);
                var detail = powerType.Options.Find(d => d.Sign == power);
                infoDetail = infoDetail + "功率类型：" + detail.Value + "\r\n";
            }
            //电压规格
            var voltage = innerType.Substring(6, 1);
            var voltageType = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("电压规格"));
            if (voltageType != null)
            {
                voltageType.SelectIndex = voltageType.Options.FindIndex(d => d.Sign == voltage);
                var detail = voltageType.Options.Find(d => d.Sign == voltage);
                infoDetail = infoDetail + "电压规格：" + detail.Value + "\r\n";
            }
            //码盘规格
            var coder = innerType.Substring(7, 1);
            var coderType = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("编码器规格"));
            if (coderType != null)
            {
                coderType.SelectIndex = coderType.Options.FindIndex(d => d.Sign == coder);
                var detail = coderType.Options.Find(d => d.Sign == coder);
                infoDetail = infoDetail + "编码器规格：" + detail.Value + "\r\n";
            }
            //设计顺序
            var design = innerType.Substring(8, 1);
            var designType = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("设计顺序"));
            if (designType != null)
            {
                designType.SelectIndex = designType.Options.FindIndex(d => d.Sign == design);
                var detail = designType.Options.Find(d => d.Sign == design);
                infoDetail = infoDetail + "设计顺序：" + detail.Value + "\r\n";
            }
            //电机结构
            var construe = innerType.Substring(9, 1);
            var construeType = modelConfig.MotorFormatDetails.FirstOrDefault(d => d.Description.Contains("电机结构"));
            if (construeType != null)
            {
                construeType.SelectIndex = construeType.Options.FindIndex(d => d.Sign == construe);
                var detail = construeType.Options.Find(d => d.Sign == construe);
                // The structure line needs at least three Info entries. Info[0] is the base text,
                // and Info[1] and Info[2] add the brake and oil seal notes when they contain "有";
                // with fewer entries "--" is shown.
                if (detail.Info.Count >= 3)
                {
                    string devType2 = detail.Sign + "-" + detail.Info[0];
                    if (detail.Info[1].Contains("有"))
                        devType2 += ",制动器";
                    if (detail.Info[2].Contains("有"))
                        devType2 += ",油封";
                    infoDetail = infoDetail + "电机结构：" + devType2 + "\r\n";
                }
                else
                {
                    infoDetail += "电机结构：--\r\n";
                }
            }
            return infoDetail;
        }
        /// <summary>
        /// Writes the chosen capacity into the catalogue, rebuilds the model label and remembers
        /// the model in lastDriverModel for the next form instance.
        /// </summary>
        private void comboBoxCapacity_SelectedIndexChanged(object sender, EventArgs e)
        {
            var capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("适用电机容量"));
            if (capacity == null)
                return;
            capacity.SelectIndex = comboBoxCapacity.SelectedIndex;
            labelMotorModel.Text = modelConfig.GetDriverSerialNumber();
            lastDriverModel = modelConfig.GetDriverSerialNumber().Replace(" ", "").Trim();    
            ShowSelecedDriverInfo();
        }
        /// <summary>
        /// Unlike the capacity, interface and series handlers, this one updates the catalogue and
        /// label but leaves lastDriverModel as it is. btnStartTest_Click stores the full model
        /// again before a run.
        /// </summary>
        private void comboBoxDrvVoltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            var capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("额定工作电压"));
            if (capacity == null)
                return;
            capacity.SelectIndex = comboBoxDrvVoltage.SelectedIndex;
            labelMotorModel.Text = modelConfig.GetDriverSerialNumber();
            ShowSelecedDriverInfo();
        }
        private void comboBoxInterface_SelectedIndexChanged(object sender, EventArgs e)
        {
            var capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("接口类型"));
            if (capacity == null)
                return;
            capacity.SelectIndex = comboBoxInterface.SelectedIndex;
            labelMotorModel.Text = modelConfig.GetDriverSerialNumber();
            lastDriverModel = modelConfig.GetDriverSerialNumber().Replace(" ", "").Trim();
            ShowSelecedDriverInfo();
        }
        private void comboBoxCtrlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            var capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("控制方式"));
            if (capacity == null)
                return;
            capacity.SelectIndex = comboBoxCtrlMode.SelectedIndex;
            labelMotorModel.Text = modelConfig.GetDriverSerialNumber();
            ShowSelecedDriverInfo();
        }
        private void comboBoxFeedback_SelectedIndexChanged(object sender, EventArgs e)
        {
            var capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("反馈元件"));
            if (capacity == null)
                return;
            capacity.SelectIndex = comboBoxFeedback.SelectedIndex;
            labelMotorModel.Text = modelConfig.GetDriverSerialNumber();
            ShowSelecedDriverInfo();
        }
        /// <summary>
        /// Same pattern as the capacity handler; it also runs once during Load, when Load sets the
        /// series index.
        /// </summary>
        private void cmbDriverSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            var capacity = modelConfig.DriverFormatDetails.FirstOrDefault(d => d.Description.Contains("驱动器系列"));
            if (capacity == null)
                return;
            capacity.SelectIndex = cmbDriverSeries.SelectedIndex;
            labelMotorModel.Text = modelConfig.GetDriverSerialNumber();
            lastDriverModel = modelConfig.GetDriverSerialNumber().Replace(" ", "").Trim();
            ShowSelecedDriverInfo();
        }
        #endregion
        /// <summary>
        /// Each check below shows a message and returns before anything is sent to the driver. The
        /// production number must be 13 digits, the file path must contain the selected power, the
        /// maker ID must be at most 65535, the date must be valid and a parameter file must exist.
        /// Only then do the three test steps start.
        /// </summary>
        private void btnStartTest_Click(object sender, EventArgs e)
        {
            InitTest();
            // The Trim and length check together with the regex ending in $ mean the whole trimmed
            // text must be exactly 13 digits.
            if (string.IsNullOrEmpty(txtMotorCode.Text.Trim()) || txtMotorCode.Text.Trim().Length != 13)
            {
                MessageBoxEx.Show("生产编号未填写,或填写不正确！");
                return;
            }
            Regex regex = new Regex("[0-9]{13}$");
            if (!regex.IsMatch(txtMotorCode.Text.Trim()))
            {
                MessageBoxEx.Show("生产编号填写不正确！");
                return;
            }
            var driver = comboBoxCapacity.Text;
            // Converts a kW capacity into the watt text expected in the file name. For "1.5kW",
            // the first three characters "1.5" give 1500, so the path must contain "1500W". A
            // capacity such as "400W" is matched as it stands.
            if (driver.Contains("kW"))
                driver = (double.Parse(driver.Substring(0, 3)) * 1000).ToString() + "W";
            if (!txbFilePath.Text.Contains(driver))
            {
                MessageBoxEx.Show("驱动器功率与选择的参数不匹配！");
                return;
            }
            //通过生产序列号获取生产等信息
            string makeID = txtMotorCode.Text.Trim().Substring(0, 5);
            // The first five digits form the maker ID, so values from 65536 to 99999 are rejected
            // here.
            int iMakeID = int.Parse(makeID);
            if (iMakeID > 65535)
            {
                #region 校验
                MessageBoxEx.Show(this, Resources.MotorModelConfigForm_ProNumberNoMore, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
                #endregion

            }
            // Characters 5-8 are MMDD and the year is taken from the first two digits. For
            // "1234505150001", the month is 5, the day is 15, the year is 2012 and the serial
            // number (characters 9-12) is "0001", which becomes 1.
            string dateS = txtMotorCode.Text.Trim().Substring(5, 4);
            bool isbe = true;//为日期是否合法
            int date = int.Parse(dateS);
            int Ymm = date / 100;
            int Ydd = date % 100;
            int year = int.Parse("20" + txtMotorCode.Text.Trim().Substring(0, 2));
            // February is given 29 days in the table, and the next check removes day 29 in years
            // not divisible by 4. So "1234502290001" passes because 2012 % 4 == 0, while the same
            // date with leading digits "13" fails.
            int[] days = { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            if ((Ymm < 1) || (Ymm > 12))
                isbe = false;
            else
            {
                if ((Ydd < 1) || (Ydd > days[Ymm - 1]))
                    isbe = false;
            }
            if (Ymm == 2 && (year % 4 != 0) && Ydd > 28)
            {
                isbe = false;
            }
            if (!isbe)
            {
                MessageBoxEx.Show(this, "生产日期不正确", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string number = txtMotorCode.Text.Trim().Substring(9);
            //生产编号
            modelConfig.DriverProductionNum.MakerNum = iMakeID;
            modelConfig.DriverProductionNum.Date = int.Parse(dateS);
            modelConfig.DriverProductionNum.Number = int.Parse(number);

            if (string.IsNullOrEmpty(txbFilePath.Text.Trim()))
            {
                MessageBoxEx.Show("没有选择需要导入的老化参数！");
                return;
            }
            string filepath = txbFilePath.Text.Trim();
            if (!File.Exists(filepath))
            {
                MessageBoxEx.Show("选择的老化参数文件不存在！");
                return;
            }
         
            lastDriverModel = modelConfig.GetDriverSerialNumber().Replace(" ", "").Trim();
            btnStartTest.Enabled = false;           
            UserEstop = false;
            TestMessage.AppendLine("开始驱动器写号");
            textBox1.Text = TestMessage.ToString();
            this.lblItem1.Text = "1.驱动器写号(进行中)";
            this.lblItem1.ForeColor = Color.Red;
            // The error mask block below is sent whether or not the write succeeded. It clears
            // every mask byte and then sets bits 0x10 and 0x80 of byte 11.
            var ret = DriverWriteCode();
            var block = new SetErrorMaskDataBlock();
            for (int i = 0; i < block.ErrorMask.Length; i++)
                block.ErrorMask[i] = 0;//失能错误的异常保护
            block.ErrorMask[11] |= 0x10;
            block.ErrorMask[11] |= 0x80;
            block.Update();
            this.lblItem1.Text = "1.驱动器写号(已完成)";
            ReadMotorSN();
            // Pause after writing and reading back the driver info, before the jog starts.
            Thread.Sleep(800);
            if (ret)
            {
                TestMessage.AppendLine("驱动器写号成功！");
                textBox1.Text = TestMessage.ToString();
                TestMessage.AppendLine();
                TestMessage.AppendLine("开始试运转！");
                this.lblItem2.Text = "2.试运行(进行中)";
                this.lblItem2.ForeColor = Color.Red;
                textBox1.Text = TestMessage.ToString();
                if (!UserEstop)
                {
                    UserSetJogSpeed = 500;
                    TestMessage.AppendLine("设定速度500！");
                    textBox1.Text = TestMessage.ToString();
                    // Starts the jog and returns at once; the rest of the run continues in
                    // MouseUpMethod when stopTimer ticks.
                    btnSpeedTest_Click(null, null);
                }
            }
            else
            {
                labelX20.Text = "执行结果：失败！";
                TestMessage.AppendLine("驱动器写号失败！");
                textBox1.Text = TestMessage.ToString();
                IsBusyRunning = false;
                btnStartTest.Enabled = true;
            }
        }
        #region 驱动器ID
        /// <summary>
        /// 伺服驱动器写号
        /// </summary>
        private bool DriverWriteCode()
        {
            // Writing is refused while the servo is already enabled from outside. Otherwise the
            // result of WriteDriverSn is returned.
            TrialRunManager ExcuteTrial = new TrialRunManager();
            if (ExcuteTrial.GetServoStatus())
            {                
                TestMessage.AppendLine("外部伺服使能信号开，操作无法继续！");
                textBox1.Text = TestMessage.ToString();
                return false;
            }            
            if (!modelConfig.WriteDriverSn())
            {
                return false;
            }
            return true;
        }
        #endregion
        #region 试运行
        /// <summary>
        /// 试运行测试
        /// </summary>
        private bool TrailRunTest()
        {
            // Uses BeginInvoke for the label change so it can be called from a worker thread; the
            // jog itself starts only if no stop was requested. Always returns true.
            this.BeginInvoke(new Action(() => { this.lblItem2.Text = "2.试运行(进行中)"; this.lblItem2.ForeColor = Color.Red; }));
            if (!UserEstop)
            {
                UserSetJogSpeed = 500;
                btnSpeedTest_Click(null, null);
            }
            return true;
        }
        #endregion
        #region 参数导入
        private bool ImportOldParameter()
        {
            string selectedFile = txbFilePath.Text.Trim();
            // Resets the parameter manager to factory settings before loading the selected file.
            Kernel.Instance.ParameterManager.LoadFromFactorySetting();
            if (Kernel.Instance.ParameterManager.LoadFromFile(selectedFile))
            {
                ParameterLoadModeForm.ParameterLoadResult = true;
            }
            else
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.ParameterLoadModeForm_ParaBeyondRange,
                    Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            //如果是合法的参数文件（包括旧算法的兼容），则获取的是对应的新参数包
            try
            {
                // A FormFileSign of 1 or 2 rejects the file after it loads, with the
                // incompatible-version or out-of-range message; in both cases nothing is sent.
                if (Kernel.Instance.ParameterManager.FormFileSign == 1)
                {
                    MessBoxPCRForm.MessageBoxExShow(Resources.ParameterForm_IncompatibleCurrentVersion, Resources.CommonWarningTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (Kernel.Instance.ParameterManager.FormFileSign == 2)
                {
                    MessBoxPCRForm.MessageBoxExShow(Resources.ParameterForm_ParaFileErrOutofRange, Resources.CommonWarningTitle,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                Kernel.Instance.ParameterManager.Send();
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
                return false;
            }
            try
            {
                // The import counts as a success only if sending and the EEPROM flush both
                // complete; the flush result is returned.
                return Kernel.Instance.ParameterManager.FlushEeprom();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        #endregion
        #region 任务完成
        /// <summary>
        /// Completion callback for an asynchronous run of delTest. It may run off the UI thread, so
        /// every control update goes through BeginInvoke. A stop, a failure or a false result
        /// clears IsBusyRunning and enables the start button again.
        /// </summary>
        public void TaskFinished(IAsyncResult result)
        {
            result1 = delTest.EndInvoke(result);         
            if (!UserEstop && !TestFailed && result1)
            {
                this.BeginInvoke(new Action(() => {  this.lblItem2.Text = "2.试运行(已完成)"; }));
            }
            else
            {
                IsBusyRunning = false;
                this.BeginInvoke(new Action(() => { labelX20.Text = "测试已停止";btnStartTest.Enabled = true; }));
            }
        }
        #endregion
        #region 试运行控制
        
        /// <summary>
        /// Returns true and shows the alarm code, for example "3.1" with its name from the alarm
        /// database, when the driver reports a non-zero major alarm. Otherwise it returns false.
        /// </summary>
        private bool AlarmExist()
        {
            int majorAlarm = USBConnectManager.GetInstance().MajorAlarm;
            if (majorAlarm != 0)
            {
                int minorAlarm = USBConnectManager.GetInstance().MinorAlarm;
                var item = Kernel.Instance.AlarmManagement.AlarmDataBase.Find(d => (d.Major == majorAlarm && d.Minor == minorAlarm));
                MessageBoxEx.Show("请先清除报警：" + majorAlarm + "." 
                    + minorAlarm + "  " + item.Name);              
                USBConnectManager.GetInstance().AlarmInfoReShow();
                return true;
            }                               
            return false;
        }
        /// <summary>
        /// Before each jog this method closes the servo and sends the trial-run parameters, with
        /// the jog speed taken from UserSetJogSpeed; the two calls using int.MaxValue and
        /// int.MinValue set the extreme values for their parameters.
        /// </summary>
        private void PrepareTestRun2()
        {
            var block = new ParameterEntry() { Assortment = 0, No = 4, Value = 250 };//调速器最大时间
            block.SendValue();
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
            Kernel.Instance.TrialRunManagement.SetupRunParameter(10, 0);
            Kernel.Instance.TrialRunManagement.SetupRunParameter(4, UserSetJogSpeed);
            Kernel.Instance.TrialRunManagement.SetupRunParameter(7, 100);
            Kernel.Instance.TrialRunManagement.SetupRunParameter(15, int.MaxValue);
            Kernel.Instance.TrialRunManagement.SetupRunParameter(14, int.MinValue);
        }
        /// <summary>
        /// 调速
        /// </summary>
        private void btnSpeedTest_Click(object sender, EventArgs e)
        {
            // The jog lasts 8 seconds: this interval decides when MouseUpMethod stops the motor
            // and judges the wave data.
            stopTimer.Interval = 8 * 1000;        
            PrepareTestRun2();
            Thread.Sleep(50);
            // If the servo cannot be opened, the run ends here. UserEstop is set so no later step
            // continues, and the start button stays disabled until Refresh or Stop enables it.
            if (!Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.OpenServo))
            {
                TestMessage.AppendLine("伺服开启失败，请检查机器是否连接!");
                TestMessage.AppendLine("执行已停止!");
                textBox1.Text = TestMessage.ToString();
                labelX20.Text = "执行结果：失败！";
                IsBusyRunning = false;
                UserEstop = true;
                return;
            }
            IsBusyRunning = true;
            Kernel.Instance.TrialRunManagement.ServoIsOpen = true;
            Thread.Sleep(50);
            // Wave capture starts before the jog command, so the recording includes the speed
            // ramp-up. GetCalcData later drops the start of the recording.
            StartCollectWave(1);
            // The handler is attached for each run and removed again in MouseUpMethod. Without the
            // removal, a second run would call MouseUpMethod twice per tick.
            stopTimer.Tick += new EventHandler(MouseUpMethod);
            stopTimer.Start();
            Thread.Sleep(100);
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.TrialRunJogPositive);
        }
        /// <summary>
        /// Runs on the UI thread when the 8-second jog timer fires. It stops capture, the jog and
        /// the servo, detaches itself and stops the timer, so it runs once per run. It then imports
        /// parameters only if no stop was requested and GetCalcData passed.
        /// </summary>
        private void MouseUpMethod(object sender, EventArgs e)
        {        
            btnStopWave_Click(null, null);
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.Stop);
            Kernel.Instance.TrialRunManagement.ExcuteTrialCmd(TrialRunCommand.CloseServo);
            Kernel.Instance.TrialRunManagement.ServoIsOpen = false;
            stopTimer.Tick -= new EventHandler(MouseUpMethod);
            stopTimer.Stop();
            var result = GetCalcData();
            this.lblItem2.Text = "2.试运行(已完成)";
            TestMessage.AppendLine("试运行已完成!");
            TestMessage.AppendLine();
            // A stop pressed during the jog does not end the motion early; it only takes effect
            // here, and the run is then reported as failed.
            if (!UserEstop && result !=false)
            {
                TestMessage.AppendLine("开始导入老化参数！");
                textBox1.Text = TestMessage.ToString();
                this.lblItem3.Text = "3.导入老化参数(进行中)";
                this.lblItem3.ForeColor = Color.Red;
                var ret = ImportOldParameter();
                this.lblItem3.Text = "3.导入老化参数(已完成)";
                textBox1.Text = TestMessage.ToString();
                IsBusyRunning = false;
                btnStartTest.Enabled = true;
                if (ret)
                {
                    TestMessage.AppendLine("导入老化参数成功！");
                    TestMessage.AppendLine("执行结果：成功！");
                    labelX20.Text = "执行结果：成功！";
                    textBox1.Text = TestMessage.ToString();
                    txtMotorCode.SelectAll();
                    txtMotorCode.Focus();
                }
                else
                {
                    TestMessage.AppendLine("导入老化参数失败！");
                    TestMessage.AppendLine("执行结果：失败！");
                    labelX20.Text = "执行结果：失败！";
                    textBox1.Text = TestMessage.ToString();
                }
            }
            else
            {
                labelX20.Text = "执行结果：失败！";
                TestMessage.AppendLine("试运行测试失败！");
                textBox1.Text = TestMessage.ToString();
                IsBusyRunning = false;
                btnStartTest.Enabled = true;
            }      
            IsBusyRunning = false;
        }
        #endregion
        #region 计算采集数据最大最小平均值
        /// <summary>
        /// Judges each captured channel whose name does not contain "指令". A channel passes when its
        /// values stay above 450 and below 550, which is 50 either side of the 500 jog speed.
        /// Because result is overwritten for each such channel, the last channel checked decides
        /// the return value. A false return means a failed test.
        /// </summary>
        private bool GetCalcData()
        {
            bool result = false;
            StringBuilder message = new StringBuilder();
            foreach (var item in Kernel.Instance.WaveManager.MonitorCollection)
            {
                var points = item.WaveformPoints;
                // Keeps at most the first 5000 points and then, if more than 1000 remain, drops
                // the first 500 ramp-up points. For example, 6200 points become 4500, while 1200
                // points become 700 and then fail the later check for more than 1000 points.
                if (points.Count > 5000)
                {
                    points.RemoveRange(5000, points.Count - 5000);
                }
                if (points.Count > 1000)
                {
                    points.RemoveRange(0, 500);
                }
                // The max and min are taken before the count test below. An empty channel gives
                // 0 for both.
                int max = points.Count > 0 ? points.Max(d => d.Original) : 0;
                int min = points.Count > 0 ? points.Min(d => d.Original) : 0;
                if (!item.Name.Contains("指令"))
                {
                    // Each judged channel's raw values are written as XML to a fixed file, which
                    // is overwritten on every run. Any error during the write is ignored so it
                    // cannot affect the result.
                    List<int> dps = new List<int>();
                    foreach (var itme2 in item.WaveformPoints)
                    {
                        dps.Add(itme2.Original);
                    }
                    try
                    {
                        var xs = new XmlSerializer(dps.GetType());
                        using (FileStream fs = new FileStream("D:\\opspeed.wave", FileMode.Create))
                        {
                            xs.Serialize(fs, dps);
                        }
                    }
                    catch
                    {
                    }
                    if (points.Count > 1000)
                    {
                        message.AppendLine(item.Name);
                        message.AppendLine("最大值：" + max);
                        message.AppendLine("最小值：" + min);
                        string resString = "测试结果：不通过！";
                        result = false;
                        if (max < 550 && min > 450)
                        {
                            resString = "测试结果：通过！";
                            result = true;
                        }
                        message.AppendLine(resString);
                    }
                    else
                    {
                        message.AppendLine("采集的有效数据不足");
                        result = false;
                    }
                }
            }
            TestMessage.Append(message);
            this.BeginInvoke(new Action(() => { textBox1.Text = TestMessage.ToString(); }));
            return result;
        }
        #endregion
        #region 波形
        /// <summary>
        /// Mode 1 enables only the actual speed and speed command waveforms, and mode 2 only the
        /// two Q-axis current ones. Any other value leaves the flags as they are. timer1 runs only
        /// while the wave manager reports that it is monitoring.
        /// </summary>
        private void StartCollectWave(int defaultWave)
        {
            List<Waveform> list = new List<Waveform>();
            if (defaultWave == 1)
            {
                for (int i = 0; i < FactoryWaveform.Instance.FactoryCollection.Count; i++)
                {
                    if (FactoryWaveform.Instance.FactoryCollection[i].Name == "实际速度(rpm)" || FactoryWaveform.Instance.FactoryCollection[i].Name == "速度控制指令(rpm)")
                    {
                        FactoryWaveform.Instance.FactoryCollection[i].EnableCollect = true;
                    }
                    else
                    {
                        FactoryWaveform.Instance.FactoryCollection[i].EnableCollect = false;
                    }
                }
            }
            else if (defaultWave == 2)
            {
                for (int i = 0; i < FactoryWaveform.Instance.FactoryCollection.Count; i++)
                {
                    if (FactoryWaveform.Instance.FactoryCollection[i].Name == "Q轴电流指令" || FactoryWaveform.Instance.FactoryCollection[i].Name == "Q轴实际电流")
                    {
                        FactoryWaveform.Instance.FactoryCollection[i].EnableCollect = true;
                    }
                    else
                    {
                        FactoryWaveform.Instance.FactoryCollection[i].EnableCollect = false;
                    }
                }
            }
            list = FactoryWaveform.Instance.FactoryCollection.FindAll(d => d.EnableCollect == true);
            int wfSum = 0;
            foreach (Waveform wf in list)
            {
                wfSum += wf.DataBits;
            }
            Kernel.Instance.WaveManager.Start();
            timer1.Enabled = Kernel.Instance.WaveManager.IsMonitor;
        }
        /// <summary>
        /// 停止采集
        /// </summary>
        private void btnStopWave_Click(object sender, EventArgs e)
        {
            try
            {

                Kernel.Instance.WaveManager.Stop();
                timer1.Enabled = false;
                var i = 0;
                // Waits up to about 0.5 s, 51 polls of 10 ms, for timer1.Tag to become false. If
                // Tag holds no bool, the cast throws and the catch ends the wait.
                while ((bool)timer1.Tag)
                {
                    Thread.Sleep(10);
                    i = i + 1;
                    if (i > 50)
                        break;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// Only sets the stop flag; the running jog is ended by the timer. The start button comes
        /// back only if no run is active.
        /// </summary>
        private void btnSopTest_Click(object sender, EventArgs e)
        {
            UserEstop = true;
            btnStartTest.Enabled = !IsBusyRunning;
        }
        #region 一些定制
        /// <summary>
        /// 读序列号
        /// </summary>
        private void ReadMotorSN()
        {
            // Each failure path writes its message into lblReadSN instead of showing a dialog.
            if (!USBCommunicate.IsOpen)
                if (!USBCommunicate.Open())
                {
                    this.lblReadSN.Text = "读取驱动器信息失败！";
                    return;
                }
            if (appInfo.Update())
            {
                // Null characters in the driver name are turned into spaces and trimmed, and a
                // missing name or serial number is shown as "--".
                var dname = appInfo.DriverName == null ? "--" : appInfo.DriverName.Replace('\0', ' ').Trim();
                var dsn = appInfo.DriverSn == null ? "--" : appInfo.DriverSn;
                this.lblReadSN.Text = "当前驱动器型号：" + dname + "     序列号：" + dsn;
            }
            else
            {
                this.lblReadSN.Text = "读取驱动器信息失败！";
            }
        }
       
        #region 界面初始化
        /// <summary>
        /// Called at the start of each run and by Refresh. It puts the progress labels back to
        /// black with no status suffix, clears the log and the result label, and reads the
        /// connected driver's info again.
        /// </summary>
        void InitTest()
        {
            this.lblItem1.Text = "1.驱动器写号";
            this.lblItem2.Text = "2.试运行";
            this.lblItem3.Text = "3.导入老化参数";
            lblItem1.ForeColor = Color.Black;
            lblItem2.ForeColor = Color.Black;
            lblItem3.ForeColor = Color.Black;
            TestMessage.Clear();
            textBox1.Text = "";
            labelX20.Text = "--";
            TestFailed = false;
            ReadMotorSN();
        }
        #endregion
        /// <summary>
        /// 显示选择驱动器信息
        /// </summary>
        private void ShowSelecedDriverInfo()
        {
            // Lists only the combos that have a selection, then the production number if one was
            // entered. The product number label falls back to "--" when the text box is empty.
            StringBuilder message = new StringBuilder();
            if (cmbDriverSeries.SelectedIndex != -1)
            {
                message.AppendLine("驱动器系列:" + cmbDriverSeries.Text);
            }
            if (comboBoxCapacity.SelectedIndex != -1)
            {
                message.AppendLine("驱动器功率：" + comboBoxCapacity.Text);
            }
            if (comboBoxInterface.SelectedIndex != -1)
            {
                message.AppendLine("驱动器接口：" + comboBoxInterface.Text);
            }
            if (comboBoxDrvVoltage.SelectedIndex != -1)
            {
                message.AppendLine("额定工作电压：" + comboBoxDrvVoltage.Text);
            }
            if (comboBoxFeedback.SelectedIndex != -1)
            {
                message.AppendLine("反馈元件：" + comboBoxFeedback.Text);
            }
            if (comboBoxCtrlMode.SelectedIndex != -1)
            {
                message.AppendLine("控制方式：" + comboBoxCtrlMode.Text);
            }           
            if (!string.IsNullOrEmpty(txtMotorCode.Text.Trim()))
            {
                message.AppendLine("生产编号:" + txtMotorCode.Text.Trim());
            }
            txbMessage2.Text = message.ToString();
            if (!string.IsNullOrEmpty(txtMotorCode.Text))
            {
                labelMotorProductNum.Text = txtMotorCode.Text;
            }
            else
            {
                labelMotorProductNum.Text = "--";
            }
        }
        #endregion
        #region 界面
        /// <summary>
        /// Runs after Load has filled the combos, so the restored catalogue selections can be
        /// pushed into them.
        /// </summary>
        private void OldParameterTestForm_Shown(object sender, EventArgs e)
        {           
            UpdateDriverSelection();
            ShowSelecedDriverInfo();
            ReadMotorSN();
        }
        /// <summary>
        /// Returns false when the connected driver's software or hardware version is below the
        /// minimum for its family. Characters 8-9 of the driver name equal to "M2" select one pair
        /// of minimums; any other value selects the other pair. If the version read fails, the
        /// method returns true.
        /// </summary>
        private bool CheckHardwareVersion()
        {
            AppVersion motorApp = new AppVersion();
            if (motorApp.Update())
            {
                string version = motorApp.SoftwareVersion;
                string Hardware = motorApp.HardwareVersion;
                string driverName = motorApp.DriverName;                

                string infoDetailMotor = driverName.Substring(8, 2);
                if (infoDetailMotor.ToUpper() == "M2")
                {
                    if (VersionCompare(version, "1.06.1") || VersionCompare(Hardware, "1.04.0"))
                    {
                        return false;
                    }
                }
                else
                {
                    if (VersionCompare(version, "1.67.1") || VersionCompare(Hardware, "2.27.0"))
                    {
                        return false;
                    }                    
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true only when version1 is lower at the first part that differs. For "1.05.9"
        /// against "1.06.1", 1 equals 1 and 5 &lt; 6, so the result is true. It loops over the
        /// parts of version1, so both strings need at least that many numeric parts.
        /// </summary>
        private bool VersionCompare(string version1, string version2)//相同返回false
        {           
            string[] versionParts1 = version1.Split('.');
            string[] versionParts2 = version2.Split('.');
            for (int i = 0; i < versionParts1.Length; i++)
            {
                if (int.Parse(versionParts1[i]) < int.Parse(versionParts2[i]))
                {
                    return true;                    
                }
                if (int.Parse(versionParts1[i]) > int.Parse(versionParts2[i]))
                {
                    return false;
                }
            }
            return false;//测试版本与数据预期版本一致
        }        
        /// <summary>
        /// While a run is active, closing is cancelled; otherwise the USB link is closed along with
        /// the form.
        /// </summary>
        private void OldParameterTestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsBusyRunning)
            {
                e.Cancel = true;
                return;
            }
            USBCommunicate.Close();
        }
        #endregion
        private void Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "参数文件(*.pm;)|*.pm";
            DialogResult result = dlg.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Stored in the static field as well, so the next instance of the form shows the
                // same file.
                fileName = dlg.FileName;//获得文件路径
                txbFilePath.Text = fileName;
            }
        
        }
        /// <summary>
        /// Enter in the production number box starts a run, as long as the box holds 13 characters
        /// and no run is active. Returning true stops Enter from reaching the rest of the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Enter) && txtMotorCode.Focused && txtMotorCode.Text.Trim().Length == 13 && !IsBusyRunning)
            {
                Regex regex = new Regex("[0-9]{13}$");
                if (!regex.IsMatch(txtMotorCode.Text.Trim()))
                {
                    MessageBoxEx.Show("驱动器序列号填写不正确！");
                    return true;
                }
                ShowSelecedDriverInfo();
                btnStartTest_Click(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Resets the display and reconnects. It closes the USB link, waits 1.5 s, reopens it and
        /// waits another 0.5 s, all on the UI thread, so the form does not respond for about 2
        /// seconds.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            InitTest();
            USBCommunicate.Close();
            Thread.Sleep(1500);
            if (!USBCommunicate.IsOpen)
                if (!USBCommunicate.Open())
                {
                    MessageBoxEx.Show("与驱动器通信失败，请检查线路！");
                    return;
                }
            Thread.Sleep(500);
        }
    }
}
