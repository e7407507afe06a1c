/*
 * Edits the servo parameter set held by Kernel.Instance.ParameterManager. Selecting a tree
 * category binds the grid to the entries whose Assortment the category lists, and the value column
 * is edited in place or, when set-value descriptions are on, through an overlay combo box. Edits
 * are range-checked in CellValidating, then sent to the drive by the entry's SendValue when the
 * set came from the servo driver. Ribbon buttons load and save .pm files, receive, send, restore
 * factory values, convert versions, compare sets and write EEPROM. Closing offers an EEPROM write
 * of changed values and clears the single instance, so GetInstance builds a new form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DevComponents.DotNetBar;


namespace ServoDriverRS232
{
    public partial class ParameterForm : Office2007Form
    {
        /// <summary>
        /// Value of the value cell taken when editing starts (CellBeginEdit) or when the cell is
        /// clicked (CellClick). CellEndEdit and the combo handler compare the new value with it to
        /// decide whether to show the EEPROM reminder for reboot-effective parameters.
        /// </summary>
        private int OldValue;

        /// <summary>
        /// The one live form that GetInstance returns. FormClosing sets it back to null, so the
        /// next GetInstance call creates a new form instead of returning the closed one.
        /// </summary>
        private static ParameterForm Instance = null;

        /// <summary>
        /// Grid row the overlay combo box was opened for, set by InitCombox.
        /// comboBoxEx1_SelectedValueChanged writes the chosen value into column 4 of this row and
        /// uses the same index to read the entry from the bound list.
        /// </summary>
        private int CurRow;
        public static bool MessageAllow = true;  //报警消息是否显示
        public static bool ParameterFormOnly = false;    //参数编辑窗口是否存在给定位置以防止查看参数时弹出主窗体覆盖参数编辑窗体
        /// <summary>
        /// Static, so the checkbox state carries over to later forms. ParameterForm_Load reads it
        /// to decide whether CellClick stays attached.
        /// </summary>
        public static bool ValueDescription = false; //根据参数设定值显示相关描述，默认否
        /// <summary>
        /// Index of the value column (SettingValue, the fifth designer column). CellClick opens the
        /// combo only when the clicked column equals it, and InitCombox reads the current value
        /// from it. Other handlers use the literal 4 for the same column, so both must change
        /// together if the columns are reordered.
        /// </summary>
        private int CurColumn = 4;
        /// <summary>
        /// Option strings of the clicked parameter, copied from pe.Inputs in CellClick. InitCombox
        /// fills the combo from it and reads a leading one- or two-digit number that is followed by
        /// a colon.
        /// </summary>
        private List<string> lststr = new List<string>();

        /// <summary>
        /// Row being edited, or -1 when none. CellValidating checks the range only for this row, so
        /// validation raised for other rows, for example when the selection moves, is ignored.
        /// CellEndEdit resets it in its finally block.
        /// </summary>
        private int edittingRow = -1;

        /// <summary>
        /// Builds the designer controls, then replaces every designer-set caption, tooltip and
        /// column header with a string from Properties.Resources. The displayed texts therefore
        /// come from the resource files rather than from the designer literals.
        /// </summary>
        public ParameterForm()
        {
            InitializeComponent();

            // Selected rows get a SpringGreen background. RowPrePaint overrides this with red for
            // read-only rows.
            this.dgvParameter.DefaultCellStyle.SelectionBackColor = Color.SpringGreen;//选中行背景色
            this.dgvParameter.BackgroundColor = Color.FromArgb(207, 221, 238);
            Text = Properties.Resources.ParameterForm_ParaEditor;

            rbmcOperateParameter.RibbonTabText = Properties.Resources.ParameterForm_OperatingPara;
            this.ribbonBar4.Text = Properties.Resources.GainForm_FileOperations;
            this.btnFileParameter.Text = Properties.Resources.ParameterForm_GuideInto;
            this.btnFileParameter.Tooltip = Properties.Resources.ParameterForm_LoadFormParaFile;
            this.btnSaveParameter.Text = Properties.Resources.ParameterForm_Export;
            this.btnSaveParameter.Tooltip = Properties.Resources.ParameterForm_SaveParaInforForFile;
            this.btnReceiveParameter.Text = Properties.Resources.GainForm_Receive;
            this.btnReceiveParameter.Tooltip = Properties.Resources.ParameterForm_ReceivesParaInDrive;
            this.btnSendParameter.Text = Properties.Resources.ParameterForm_Transfer;
            this.btnSendParameter.Tooltip = Properties.Resources.ParameterForm_TransParaToDrive;
            this.btnCompareParameter.Text = Properties.Resources.ParameterForm_ParaComparsion;
            this.btnCompareParameter.Tooltip = Properties.Resources.ParameterForm_CompareTwoParas;
            this.btnVersionConversion.Text = Properties.Resources.VersionConversionForm_Conversion;
            this.btnVersionConversion.Tooltip = Properties.Resources.ParameterForm_MakeSuitable;
            this.btnDefaultParameter.Text = Properties.Resources.ParameterForm_FactoryReset;
            this.btnDefaultParameter.Tooltip = Properties.Resources.ParameterForm_SetDriParaInitalizedFactory;
            this.btnSendEEP.Text = "EEP";
            this.btnSendEEP.Tooltip = Properties.Resources.ParameterForm_ParaWriteToEEPROM;
            this.labelX1.Text = Properties.Resources.ParameterForm_ParaName + ":";
            this.labelX2.Text = Properties.Resources.ParameterForm_Value + ":";
            this.labelX3.Text = Properties.Resources.ParameterForm_ParameterRange + ":";
            this.labelX4.Text = Properties.Resources.ParameterForm_EffextiveTime + ":";
            this.labelX7.Text = Properties.Resources.ParameterForm_SudoReboot;
            this.labelX5.Text = Properties.Resources.CommonForm_Readonly;
            this.labelX9.Text = Properties.Resources.ParameterForm_ImmediateEffect;
            this.textPrDescription.Text = Properties.Resources.ParameterForm_ParaDesc + ":";
            this.chkSetValueDescription.Text = Properties.Resources.ParameterForm_AccordToSetValue;
            Text = Properties.Resources.ParameterForm_ParaEditor;

            this.Assortment.HeaderText = Properties.Resources.ParameterForm_Ass;
            this.No.HeaderText = Properties.Resources.ParameterForm_No;
            this.ParameterName.HeaderText = Properties.Resources.ParameterForm_ParaName;
            this.Range.HeaderText = Properties.Resources.ParameterForm_Range;
            this.SettingValue.HeaderText = Properties.Resources.ParameterForm_Value;
            this.Unit.HeaderText = Properties.Resources.ParameterForm_Unit;
            this.Description.HeaderText = Properties.Resources.ParameterForm_Describe;
            this.Attrib.HeaderText = Properties.Resources.ParameterForm_Attirbute;
        }

        /// <summary>
        /// Returns the open form if there is one, otherwise creates it. The form is not shown here,
        /// and the reference is cleared again in FormClosing.
        /// </summary>
        public static ParameterForm GetInstance()
        {
            if (Instance == null)
            {
                Instance = new ParameterForm();
            }
            return Instance;
        }
        /// <summary>
        /// 窗体载入，首先显示基本参数
        /// </summary>
        private void ParameterForm_Load(object sender, EventArgs e)
        {
            // Marks the editor as open for other forms. ParameterForm_FormClosed clears the flag
            // again.
            ParameterFormOnly = true;
            // The title starts with a prefix that depends on where the current parameter set came
            // from, and SetParameterText later appends the version numbers. Any other source
            // returns early, leaving the tree, the grid binding and the USB subscription unset.
            switch (Kernel.Instance.ParameterManager.ParameterFromSource)
            {                         //打开参数设置窗体后有两种情况：文件读取文件成功、从伺服驱动器读取参数成功
                case ParameterFromSource.FileSetting:   //从文件读取参数成功
                    // The file name is used once and then cleared. A later load without a new file
                    // selection keeps the title set in the constructor.
                    if (ParameterLoadModeForm.fileName != string.Empty)
                    {
                        Text = Properties.Resources.ParameterForm_ParaSetLoadFormFile + ParameterLoadModeForm.fileName + " ";
                        ParameterLoadModeForm.fileName = string.Empty;
                    }

                    break;
                case ParameterFromSource.FactorySetting:    //从驱动器读取参数成功
                    Text = Properties.Resources.ParameterForm_FactoryParaValue;
                    break;
                case ParameterFromSource.ServoDriver:           //有伺服驱动器时，对比出厂参数值，再显示
                    Text = Properties.Resources.ParameterForm_DriveParaValue;
                    break;
                default:
                    return;
            }
            SetParameterText();

            // Subscribes to USB connection changes. UpdateUsbStatus closes the form on any change,
            // and FormClosing removes this handler.
            USBConnectManager.GetInstance().UsbConnectChange += UpdateUsbStatus;

            // The tree is rebuilt from the factory-setting categories, which replaces the nine
            // designer nodes. Each node keeps its ParameterCategory in Tag for
            // previewTV_AfterSelect.
            List<ParameterCategory> parameterCategories = Kernel.Instance.ParameterManager.FactorySettingParameter.ParameterCategories;
            int categoryCount = 0;
            categoryCount = parameterCategories.Count;
            previewTV.Nodes.Clear();
            for (int i = 0; i < categoryCount; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Text = parameterCategories[i].Name;
                tn.Tag = parameterCategories[i];
                previewTV.Nodes.Add(tn);
            }
            comboBoxEx1.Hide();
            // The CheckedChanged handler is detached while the checkbox is restored from
            // ValueDescription, so setting Checked here does not attach CellClick a second time.
            // The designer already attaches CellClick: it is removed directly when descriptions
            // are off and left in place when they are on.
            this.chkSetValueDescription.CheckedChanged -= chkSetValueDescription_CheckedChanged;
            if (!ValueDescription)
                this.dgvParameter.CellClick -= dgvParameter_CellClick;

            else
            {
                this.chkSetValueDescription.Checked = true;
            }
            this.chkSetValueDescription.CheckedChanged += chkSetValueDescription_CheckedChanged;
            // With AutoGenerateColumns off, binding a ParameterEntry list fills only the designer
            // columns, matched by their DataPropertyName.
            this.dgvParameter.AutoGenerateColumns = false;
            this.dgvParameter.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Drive-dependent buttons follow the connection state at load time only. A later
            // connection change closes the form instead of updating them.
            UpdateControlStatus(USBConnectManager.GetInstance().ConnectStatus);
            ClearDetailControl();
            this.textPrDescription.ReadOnly = true;



            // Binds the full entry list first. FlushSelectedNode then raises AfterSelect again,
            // which narrows the grid to the selected category when a node is selected.
            this.dgvParameter.DataSource = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries;


            FlushSelectedNode();
        }

        /// <summary>
        /// Appends the DSP ("D:") and FPGA ("F:") version numbers to the current title and uses the
        /// localized unrecognized text for any version that is an empty string. The four branches
        /// cover both present, only DSP, only FPGA and neither. It appends rather than sets, so
        /// callers must set the title prefix first. Example: DSP "1.2" with an empty FPGA version
        /// adds "D:1.2 | F:" followed by the unrecognized text.
        /// </summary>
        private void SetParameterText()
        {
            if (Kernel.Instance.ParameterManager.SystemParameterData.DspVersionNo != string.Empty && Kernel.Instance.ParameterManager.SystemParameterData.FPGAVersionNo != string.Empty)
            {
                this.Text += "D:" + Kernel.Instance.ParameterManager.SystemParameterData.DspVersionNo + " | F:" + Kernel.Instance.ParameterManager.SystemParameterData.FPGAVersionNo + "）";
            }
            else if (Kernel.Instance.ParameterManager.SystemParameterData.DspVersionNo != string.Empty && Kernel.Instance.ParameterManager.SystemParameterData.FPGAVersionNo == string.Empty)
            {
                this.Text += "D:" + Kernel.Instance.ParameterManager.SystemParameterData.DspVersionNo + " | F:" + Properties.Resources.ParameterForm_Unrecognized + "）";
            }
            else if (Kernel.Instance.ParameterManager.SystemParameterData.DspVersionNo == string.Empty && Kernel.Instance.ParameterManager.SystemParameterData.FPGAVersionNo != string.Empty)
            {
                this.Text += "D:" + Properties.Resources.ParameterForm_Unrecognized + " | F:" + Kernel.Instance.ParameterManager.SystemParameterData.FPGAVersionNo + ")";
            }
            else
            {
                this.Text += "D:" + Properties.Resources.ParameterForm_Unrecognized + " | F:" + Properties.Resources.ParameterForm_Unrecognized + ")";
            }
        }

        /// <summary>
        /// 将所有参数内容保存为文件
        /// </summary>
        private void btnSaveParameter_Click(object sender, EventArgs e)
        {
            // Saves the whole current set to a .pm file the user chooses. The DateTime in
            // SystemParameterData is set to now just before Save, so the file carries the export
            // time. A false result from Save shows a warning.
            using (SaveFileDialog ofd = new SaveFileDialog())
            {
                ofd.Filter = Properties.Resources.CustomerGainForm_ContrastOptionForm_ParasFiles + "(*.pm)|*.pm";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    Kernel.Instance.ParameterManager.SystemParameterData.DateTime = DateTime.Now;
                    if (!Kernel.Instance.ParameterManager.Save(ofd.FileName))
                    {
                        MessBoxPCRForm.MessageBoxExShow(Properties.Resources.LogicParameterManager_SaveFileFailed, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// 从驱动器读取所有参数
        /// </summary>
        private void btnReceiveParameter_Click(object sender, EventArgs e)
        {
            try
            {
                // Reading from the drive replaces values loaded from a file or from factory
                // settings, so those two sources ask for confirmation first. A set already read
                // from the drive is read again without asking.
                if ((Kernel.Instance.ParameterManager.ParameterFromSource == ParameterFromSource.FileSetting) || (Kernel.Instance.ParameterManager.ParameterFromSource == ParameterFromSource.FactorySetting))
                {
                    if (MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_WhetherReadFromDrive, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // On success FormFileSign is reset to 0, the value btnSendParameter_Click accepts.
                // The version numbers are refreshed for the title, and the grid is bound again and
                // narrowed to the selected category.
                bool success = Kernel.Instance.ParameterManager.LoadFromServoDriver();
                if (success)
                {
                    Kernel.Instance.ParameterManager.FormFileSign = 0;
                    Kernel.Instance.ParameterManager.SystemParameterData.GetDFVersionNo();
                    this.Text = Properties.Resources.ParameterForm_DriveParaValue;
                    SetParameterText();
                    this.dgvParameter.DataSource = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries;
                    FlushSelectedNode();
                }
                else
                {
                    MessageBoxEx.Show(this, Properties.Resources.ParameterForm_ReadDriveParaFailed, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 发送所有参数至驱动器
        /// </summary>
        private void btnSendParameter_Click(object sender, EventArgs e)
        {
            try
            {
                // FormFileSign values 1 and 2 block sending, with the incompatible-version and the
                // out-of-range warnings respectively. A successful receive, a version conversion
                // and closing the form all reset it to 0.
                if (Kernel.Instance.ParameterManager.FormFileSign == 1)           //读取文件的时候，版本不能匹配
                {
                    MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_IncompatibleCurrentVersion, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else if (Kernel.Instance.ParameterManager.FormFileSign == 2)
                {
                    MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_ParaFileErrOutofRange, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Kernel.Instance.ParameterManager.Send();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        /// <summary>
        /// 执行EEP写入
        /// </summary>
        private void btnSendEEP_Click(object sender, EventArgs e)
        {
            // First reads the parameters again in a progress dialog that runs
            // ParameterDataReceive. It then compares ParameterData with the ParameterInitValue
            // baseline, matching entries on Assortment and No, to build the list of changes to
            // confirm.
            try
            {
                ProgressBarForm bf1 = new ProgressBarForm();
                bf1.SetTitle(Properties.Resources.ParameterForm_ModifiedParas);
                bf1.SetTip(Properties.Resources.ParameterForm_ModifiedParas + "...", Properties.Resources.ParameterForm_ModifiedParasFailure);
                bf1.WorkHandler += new ProgressBarForm.WorkDelegrate(Kernel.Instance.ParameterManager.ParameterDataReceive);
                bf1.ShowDialog();
                List<ParameterEntry> plListCurrent = Kernel.Instance.ParameterManager.ParameterData;
                List<ParameterEntry> plReadFromMotor = Kernel.Instance.ParameterManager.ParameterInitValue;
                ParamUpdatedRecord record = new ParamUpdatedRecord();
                record.UpdatedParameterList.Clear();
                foreach (ParameterEntry curEntry in plListCurrent)
                {
                    // Entries missing from the baseline and read-only entries are not recorded,
                    // and Assortment 10 is skipped unless the user is a Developer.
                    // AddChangedParameter receives the baseline entry and the current value and
                    // decides inside whether the entry counts as changed.
                    ParameterEntry motorEntry = plReadFromMotor.FirstOrDefault(d => d.Assortment == curEntry.Assortment && d.No == curEntry.No);
                    if (motorEntry != null && !motorEntry.AttrIsValid(ParameterEntry.ParameterAttrBit.Readonly))
                    {
                        if (motorEntry.Assortment == 10 && Kernel.Instance.User != Permission.Developer)
                            continue;
                        record.AddChangedParameter(motorEntry, curEntry.Value);
                    }
                }
                bool doSend = false;
                // When there are changes, ConfirmWriteEEPROMForm lists them and only a Yes result
                // writes. When there are none, answering OK still forces a write.
                if (record.UpdatedParameterList.Count > 0)
                {
                    ConfirmWriteEEPROMForm confirmForm = new ConfirmWriteEEPROMForm(record.UpdatedParameterList);
                    if (confirmForm.ShowDialog(this.Parent) == DialogResult.Yes)
                    {
                        doSend = true;
                    }
                }
                else if (MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_NoChangeStillWrite,
                    Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    doSend = true;
                }
                if (doSend)
                {
                    // FlushEeprom runs inside a progress dialog. The baseline update below follows
                    // once the dialog closes, whatever DialogResult it returned.
                    ProgressBarForm eepromWriteForm = new ProgressBarForm();
                    eepromWriteForm.SetTitle("EEPROM" + Properties.Resources.GainForm_WaitWriteComplete);
                    eepromWriteForm.SetTip("EEPROM" + Properties.Resources.GainForm_NotDisconnectPower, "EEP" + Properties.Resources.GainForm_WriteFailure);
                    eepromWriteForm.WorkHandler += new ProgressBarForm.WorkDelegrate(Kernel.Instance.ParameterManager.FlushEeprom);
                    eepromWriteForm.ShowDialog();

                    // Copies the current values into the baseline, so the next comparison, here or
                    // on closing, reports only changes made after this write.
                    foreach (ParameterEntry curEntry in plListCurrent)
                    {
                        ParameterEntry motorEntry = plReadFromMotor.FirstOrDefault(d => d.Assortment == curEntry.Assortment && d.No == curEntry.No);
                        if (motorEntry != null)
                        {
                            motorEntry.Value = curEntry.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears and restores the tree selection, which makes previewTV_AfterSelect run again for
        /// the current node. The grid is then narrowed against the freshly loaded entry list. With
        /// no node selected nothing is narrowed, and the grid keeps the source it was last given.
        /// </summary>
        private void FlushSelectedNode()
        {
            TreeNode tn = this.previewTV.SelectedNode;
            this.previewTV.SelectedNode = null;
            this.previewTV.SelectedNode = tn;
        }

        /// <summary>
        /// 从文件读取所有参数
        /// </summary>
        private void btnFileParameter_Click(object sender, EventArgs e)
        {
            // Automatic sending is offered only when messages are allowed, the current set is
            // compatible (FormFileSign 0) and it came from the drive. The answer is given before
            // loading and applied only after the file loads successfully.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Properties.Resources.CustomerGainForm_ContrastOptionForm_ParasFiles + "(*.pm)|*.pm";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    bool bAutoSend = false;
                    if ((MessageAllow)
                        && (Kernel.Instance.ParameterManager.FormFileSign == 0)
                        && (Kernel.Instance.ParameterManager.ParameterFromSource == ParameterFromSource.ServoDriver)
                        && (MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_SendParameterNow, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK))
                    {
                        bAutoSend = true;
                    }

                    //先读出厂参数，作为初始化，以免参数个数不匹配，不能正确显示参数表
                    Kernel.Instance.ParameterManager.LoadFromFactorySetting();

                    // LoadFromFile may change FormFileSign. DataSource is set to null first so the
                    // grid drops its old binding and binds again even if the same list object
                    // comes back.
                    if (Kernel.Instance.ParameterManager.LoadFromFile(ofd.FileName))
                    {
                        this.dgvParameter.DataSource = null;
                        this.dgvParameter.DataSource = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries;
                        this.Text = Properties.Resources.ParameterForm_ParaSetLoadFormFile + ofd.FileName + " ";
                        SetParameterText();
                        FlushSelectedNode();
                        if (!bAutoSend)
                        {
                            return;
                        }
                        // A nonzero sign after loading means the file does not match the connected
                        // drive. The user can convert and send through DoConvertAndSend, or the
                        // file stays loaded and is not sent.
                        if (Kernel.Instance.ParameterManager.FormFileSign == 0)
                        {
                            Kernel.Instance.ParameterManager.Send();
                        }
                        else
                        {
                            if (MessBoxPCRForm.MessageBoxExShow("参数文件不兼容当前驱动器软件版本。是否需要执行版本转换并传送至驱动器？",
                                Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                            {
                                DoConvertAndSend();
                            }
                        }
                    }
                    else
                    {
                        MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_LoadFormParaFileFailure, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }
        }
        /// <summary>
        /// 执行版本转换并传送至电机
        /// </summary>
        private void DoConvertAndSend()
        {
            // Passes true to VersionConversion, while btnVersionConversion_Click passes false. On
            // success the sign is cleared so that sending is allowed, the title is rebuilt with
            // the new versions, the grid is narrowed again and the values are sent. On failure
            // nothing is sent.
            if (Kernel.Instance.ParameterManager.VersionConversion(true))
            {
                Kernel.Instance.ParameterManager.FormFileSign = 0;
                Kernel.Instance.ParameterManager.SystemParameterData.GetDFVersionNo();
                Text = Properties.Resources.ParameterForm_EditParaFilePara + " D:" + Kernel.Instance.ParameterManager.SystemParameterData.DspVersionNo + " F:" + Kernel.Instance.ParameterManager.SystemParameterData.FPGAVersionNo + "）";
                FlushSelectedNode();
                Kernel.Instance.ParameterManager.Send();
            }
            else
            {
                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_ConverFailed, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Restores factory values only after the user confirms and only while the servo is not
        /// enabled. The enable state is checked before the call and again through bit 0 of dataOut
        /// when SetDefaultValue fails.
        /// </summary>
        private void btnDefaultParameter_Click(object sender, EventArgs e)
        {
            MessageBoxEx.UseSystemLocalizedString = true;
            if (MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_DriverParaRestoreDEF + Properties.Resources.ParameterForm_SureContinue, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
            {
                return;
            }
            TrialRunManager tm = new TrialRunManager();
            if (tm.GetServoStatus())
            {
                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_CloseServoEnable, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Users other than Customer pass true. What the flag changes happens inside
            // SetDefaultValue.
            bool bReadEprom = false;
            if (Kernel.Instance.User != Permission.Customer)
                bReadEprom = true;

            byte dataOut = 0;

            if (!Kernel.Instance.ParameterManager.SetDefaultValue(bReadEprom, out dataOut))
            {
                // Example: dataOut 0x03 has bit 0 set and shows the servo-enabled warning, while
                // 0x02 shows the general restore failure.
                if ((dataOut & 0x01) != 0)      //电机使能状态下不能执行功能
                {
                    MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_CloseServoEnable, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_ParaRestoreDEFFailure, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_RestoreDEFSuccess, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


            // After a successful restore the drive is read again, and only DialogResult.Yes from
            // the progress dialog counts as success. On success SaveParameterInitValue makes the
            // new values the EEPROM comparison baseline before the title and grid are refreshed.
            ProgressBarForm bf1 = new ProgressBarForm();
            bf1.SetTitle(Properties.Resources.ParameterForm_ReadFromDriveAgain);
            bf1.SetTip(Properties.Resources.ParameterForm_ReadingFromDrive, Properties.Resources.ParameterForm_ReadDriveParaFailed);
            bf1.WorkHandler += new ProgressBarForm.WorkDelegrate(Kernel.Instance.ParameterManager.LoadFromServoDriver);
            bool success = true;
            if (bf1.ShowDialog() == DialogResult.Yes)
            {
                success = true;
            }
            else
            {
                success = false;
            }

            if (success)
            {
                Kernel.Instance.ParameterManager.SaveParameterInitValue();
                Kernel.Instance.ParameterManager.SystemParameterData.GetDFVersionNo();
                this.Text = Properties.Resources.ParameterForm_FactoryParaValue;
                SetParameterText();
                this.dgvParameter.DataSource = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries;
                FlushSelectedNode();
            }
            else
            {
                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_ReadDriveParaFailed, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Parses a comma-separated list of integers, for example "0,10" into [0, 10]. An empty
        /// string or any item that is not a number makes int.Parse throw. previewTV_AfterSelect
        /// catches, logs and shows that exception.
        /// </summary>
        private List<int> GetList(string collection)
        {
            List<int> values = new List<int>();
            string[] items = collection.Split(',');
            foreach (string item in items)
            {
                values.Add(int.Parse(item));
            }
            return values;
        }

        /// <summary>
        /// Shows only the entries whose Assortment appears in the selected category's Collection.
        /// FindAll returns a new list holding the same ParameterEntry objects, so grid row indexes
        /// refer to this narrowed list, while edits still change the shared entries.
        /// </summary>
        private void previewTV_AfterSelect(object sender, TreeViewEventArgs e)
        {

            try
            {
                // Nothing is loaded yet, so the grid is left as it is.
                if (Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries.Count == 0)
                {
                    return;
                }

                ParameterCategory category = e.Node.Tag as ParameterCategory;
                if (category == null)
                {
                    return;
                }
                // The overlay combo is hidden because its position no longer matches a row after
                // the grid is bound again.
                comboBoxEx1.Hide();
                List<int> values = GetList(category.Collection);
                this.dgvParameter.DataSource = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries.FindAll(d => values.Contains(d.Assortment));
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Error, "ParameterForm.previewTV_AfterSelect", ex.ToString());
                MessageBoxEx.Show(this, ex.Message, Properties.Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Records the edited row and its value before the edit. The cast requires the cell to hold
        /// a boxed Int32.
        /// </summary>
        private void dgvParameter_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            edittingRow = e.RowIndex;

            OldValue = (Int32)dgvParameter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        /// <summary>
        /// Runs after the grid has committed the edit to the bound entry. When the set came from
        /// the drive and USB is connected, the entry's SendValue transmits it. UPDOWN entries are
        /// skipped while descriptions are on, because the combo handler sends those.
        /// </summary>
        private void dgvParameter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var ds = dgvParameter.DataSource as List<ParameterEntry>;
                if (ds == null)
                {
                    return;
                }
                var cell = dgvParameter.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // The row index is used directly as the index into the bound list.
                var pe = ds[e.RowIndex];

                if ((chkSetValueDescription.Checked) && (pe.InputType == ParameterInputType.UPDOWN))
                {
                    return;
                }
                if (Kernel.Instance.ParameterManager.ParameterFromSource == ParameterFromSource.ServoDriver)
                {
                    bool bEnable = true;
                    if (USBConnectManager.GetInstance().ConnectStatus)
                    {
                        if (!pe.SendValue())
                        {
                            bEnable = false;
                            MessageBoxEx.UseSystemLocalizedString = true;
                            MessageBoxEx.Show(this, Properties.Resources.ParameterForm_UpdateMotorFailed, Properties.Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        bEnable = false;
                        MessageBoxEx.UseSystemLocalizedString = true;
                        MessageBoxEx.Show(this, Properties.Resources.ParameterForm_CheckUSB, Properties.Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }



                    // The reboot reminder appears only when the value really changed and reaching
                    // the drive succeeded. Example: OldValue 3 and a committed 3 show nothing,
                    // even after a successful send.
                    if (OldValue != (Int32)dgvParameter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                    {
                        if (bEnable)
                        {
                            if ((pe.AttrIsValid(ParameterEntry.ParameterAttrBit.Reboot)) && (Kernel.Instance.ParameterManager.ParameterFromSource == ParameterFromSource.ServoDriver))
                            {
                                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_ParasNeedWriteToEEPROM, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Error, "ParameterForm.dgvParameter_CellEndEdit", ex.ToString());
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, Properties.Resources.ParameterForm_SetParaFailure, Properties.Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Clears the edit marker on every path, exceptions included, so CellValidating
                // ignores later validation until a new edit starts.
                edittingRow = -1;
            }
        }

        /// <summary>
        /// Range check for the value column (index 4) of the row being edited. Example: with Min 0
        /// and Max 10, a typed 12 shows the range warning, cancels validation and reverts the edit.
        /// A typed "abc" makes Convert.ChangeType throw, which also cancels and shows the exception
        /// message.
        /// </summary>
        void dgvParameter_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex != 4)
                    return;

                if (edittingRow != e.RowIndex)
                    return;

                var ds = dgvParameter.DataSource as List<ParameterEntry>;
                if (ds == null)
                {
                    // Without a list data source the row cannot be matched to an entry, so
                    // validation fails.
                    e.Cancel = true;
                    return;
                }
                var pe = ds[e.RowIndex];
                // UPDOWN entries are skipped while descriptions are on, because the combo handler
                // checks their range.
                if ((chkSetValueDescription.Checked) && (pe.InputType == ParameterInputType.UPDOWN))
                {
                    return;
                }
                Int32 val = (Int32)Convert.ChangeType(e.FormattedValue, typeof(Int32));
                if ((pe.Min > val) || (pe.Max < val))
                {
                    MessBoxPCRForm.MessageBoxExShow(Properties.Resources.GainForm_NotAtRisk + "(" + pe.Min + "~" + pe.Max + ")，" + Properties.Resources.GainForm_PlResetPara, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    dgvParameter.CancelEdit();
                }
            }
            catch (Exception e1)
            {
                e.Cancel = true;
                MessBoxPCRForm.MessageBoxExShow(e1.Message, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK);
                dgvParameter.CancelEdit();
            }
        }

        /// <summary>
        /// Uses the same change detection as btnSendEEP_Click, but Assortment 10 is not filtered
        /// for non-developers and no write is offered when nothing changed. It runs only while USB
        /// is connected. Exceptions are logged as warnings, and closing is never cancelled.
        /// </summary>
        private void ParameterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //参数窗口关闭后，把文件参数号改回0，以免正常登录后参数发送不出去
                Kernel.Instance.ParameterManager.FormFileSign = 0;
                if (!USBConnectManager.GetInstance().ConnectStatus)
                {
                    return;
                }
                ProgressBarForm bf1 = new ProgressBarForm();
                bf1.SetTitle(Properties.Resources.ParameterForm_ModifiedParas);
                bf1.SetTip(Properties.Resources.ParameterForm_ModifiedParas + "...", Properties.Resources.ParameterForm_ModifiedParasFailure);
                bf1.WorkHandler += new ProgressBarForm.WorkDelegrate(Kernel.Instance.ParameterManager.ParameterDataReceive);
                bf1.ShowDialog();
                List<ParameterEntry> plListCurrent = Kernel.Instance.ParameterManager.ParameterData;
                List<ParameterEntry> plReadFromMotor = Kernel.Instance.ParameterManager.ParameterInitValue;
                ParamUpdatedRecord record = new ParamUpdatedRecord();
                record.UpdatedParameterList.Clear();
                foreach (ParameterEntry curEntry in plListCurrent)
                {
                    ParameterEntry motorEntry = plReadFromMotor.FirstOrDefault(d => d.Assortment == curEntry.Assortment && d.No == curEntry.No);
                    if (motorEntry != null && !motorEntry.AttrIsValid(ParameterEntry.ParameterAttrBit.Readonly))
                    {
                        record.AddChangedParameter(motorEntry, curEntry.Value);
                    }
                }
                bool doSend = false;
                if (record.UpdatedParameterList.Count > 0)
                {
                    ConfirmWriteEEPROMForm confirmForm = new ConfirmWriteEEPROMForm(record.UpdatedParameterList);
                    if (confirmForm.ShowDialog(this.Parent) == DialogResult.Yes)
                    {
                        doSend = true;
                    }
                }
                if (doSend)
                {
                    ProgressBarForm eepromWriteForm = new ProgressBarForm();
                    eepromWriteForm.SetTitle("EEPROM" + Properties.Resources.GainForm_WaitWriteComplete);
                    eepromWriteForm.SetTip("EEPROM" + Properties.Resources.GainForm_NotDisconnectPower, "EEP" + Properties.Resources.GainForm_WriteFailure);
                    eepromWriteForm.WorkHandler += new ProgressBarForm.WorkDelegrate(Kernel.Instance.ParameterManager.FlushEeprom);
                    eepromWriteForm.ShowDialog();

                    foreach (ParameterEntry curEntry in plListCurrent)
                    {
                        ParameterEntry motorEntry = plReadFromMotor.FirstOrDefault(d => d.Assortment == curEntry.Assortment && d.No == curEntry.No);
                        if (motorEntry != null)
                        {
                            motorEntry.Value = curEntry.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteLog(LogLevel.Warning, "ParameterForm_FormClosing", ex.Message);
            }
            finally
            {
                // Runs on every path, including the early return when USB is disconnected: it
                // unsubscribes the USB handler and clears Instance.
                USBConnectManager.GetInstance().UsbConnectChange -= UpdateUsbStatus;
                Instance = null;
            }
        }

        /// <summary>
        /// Closes the form on any connection change, whatever isConnected is. BeginInvoke queues
        /// Close on the form's UI thread instead of closing inside the event call.
        /// </summary>
        private void UpdateUsbStatus(bool isConnected)
        {
            Action act = Close;   //关闭窗口
            BeginInvoke(act);
        }

        /// <summary>
        /// Only buttons that talk to the drive are toggled. Import, export and compare stay enabled
        /// without a connection.
        /// </summary>
        private void UpdateControlStatus(bool isConnected)
        {
            btnReceiveParameter.Enabled = isConnected;
            btnSendParameter.Enabled = isConnected;
            btnSendEEP.Enabled = isConnected;
            btnDefaultParameter.Enabled = isConnected;

            btnVersionConversion.Enabled = isConnected;
        }

        /// <summary>
        /// Colours each row from the hidden Attrib column before it is painted, matching the legend
        /// swatches in the detail panel. Reboot-effective rows get PaleGoldenrod. Read-only rows
        /// are locked and get PowderBlue with a red selection, and when both bits are set the
        /// read-only colour wins because it is applied second. The temporary ParameterEntry serves
        /// only to test the attribute bits.
        /// </summary>
        private void dgvParameter_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            try
            {
                string attribStr = dgvParameter.Rows[e.RowIndex].Cells["Attrib"].Value.ToString();
                ParameterEntry m_Parameter = new ParameterEntry();
                m_Parameter.Attribute = int.Parse(attribStr);

                if (m_Parameter.AttrIsValid(ParameterEntry.ParameterAttrBit.Reboot))
                {
                    this.dgvParameter.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.PaleGoldenrod;
                }
                if (m_Parameter.AttrIsValid(ParameterEntry.ParameterAttrBit.Readonly))
                {
                    this.dgvParameter.Rows[e.RowIndex].ReadOnly = true;
                    this.dgvParameter.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.PowderBlue;
                    this.dgvParameter.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the detail panel under the grid. Called at load and whenever no bound entry is
        /// selected.
        /// </summary>
        private void ClearDetailControl()
        {
            lbCurrentValue.Text = "";
            lbEffective.Text = "";
            lbParameterName.Text = "";
            lbParamRange.Text = "";
            textPrDescription.Text = Properties.Resources.ParameterForm_ParaDesc + "：";
        }

        /// <summary>
        /// Fills the detail panel from the entry bound to the first selected row. With full-row
        /// selection and MultiSelect off, that is the single selected row. The value shown is the
        /// entry's stored value, not the cell text.
        /// </summary>
        private void dgvParameter_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection allSel = this.dgvParameter.SelectedRows;
            if (allSel.Count == 0)
            {
                ClearDetailControl();
                return;
            }
            DataGridViewRow selRow = allSel[0];
            ParameterEntry pe = selRow.DataBoundItem as ParameterEntry;
            if (pe == null)
            {
                ClearDetailControl();
                return;
            }
            lbCurrentValue.Text = pe.Value.ToString();
            if (pe.AttrIsValid(ParameterEntry.ParameterAttrBit.Reboot))
            {
                lbEffective.Text = Properties.Resources.ParameterForm_SudoReboot;
            }
            else
            {
                lbEffective.Text = Properties.Resources.ParameterForm_ImmediateEffect;
            }
            lbParameterName.Text = pe.ParameterName;
            lbParamRange.Text = pe.Min.ToString() + "~" + pe.Max.ToString();
            textPrDescription.Text = Properties.Resources.ParameterForm_ParaDesc + ":" + Environment.NewLine + pe.Message;
        }

        /// <summary>
        /// 参数对比
        /// </summary>
        private void btnCompareParameter_Click(object sender, EventArgs e)
        {
            // Returns at once if ParametricContrastResultsForm.Allow is already set. Otherwise it
            // shows the option form and, if that sets ContrastOptionForm.Allow, the results form.
            // While the results form leaves ReturnSign set, the loop reopens the option form
            // preselected from the previous choices, and it stops once ReturnSign is cleared.
            if (ParametricContrastResultsForm.Allow)
                return;
            using (ContrastOptionForm contrastOptionForm = new ContrastOptionForm())
            {
                contrastOptionForm.ShowDialog();
                if (ContrastOptionForm.Allow)
                {
                    using (ParametricContrastResultsForm parametricContrastResultsForm = new ParametricContrastResultsForm())
                    {
                        parametricContrastResultsForm.ShowDialog();
                    }
                }
            }
            while (ParametricContrastResultsForm.ReturnSign)
            {
                int iSelect1 = GetSelectOptionNo(Kernel.Instance.ParameterContrast.SelectOptionOne, 1);
                int iSelect2 = GetSelectOptionNo(Kernel.Instance.ParameterContrast.SelectOptionTwo, 2);
                using (ContrastOptionForm contrastOptionForm = new ContrastOptionForm() { selectOne = iSelect1, selectTwo = iSelect2 })
                {
                    contrastOptionForm.ShowDialog();
                    if (ContrastOptionForm.Allow)
                    {
                        using (ParametricContrastResultsForm parametricContrastResultsForm = new ParametricContrastResultsForm())
                        {
                            parametricContrastResultsForm.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the previous selection text to an option index for ContrastOptionForm by its first
        /// two characters. "用户" gives 1, "文件" gives 2 for list 1 and 3 for list 2, "读取" gives 2,
        /// and null, empty or unknown text gives 0. Example: "文件..." with ListNo 2 returns 3. Text
        /// shorter than two characters makes Substring throw.
        /// </summary>
        private int GetSelectOptionNo(string SelectOption, int ListNo)
        {
            if (string.IsNullOrEmpty(SelectOption))
                return 0;

            string strOption = SelectOption.Substring(0, 2);
            if (strOption == "用户")
                return 1;

            if (strOption == "文件")
            {
                if (ListNo == 1)
                    return 2;
                else if (ListNo == 2)
                    return 3;
            }

            else if (strOption == "读取")
                return 2;

            return 0;
        }

        /// <summary>
        /// Once the form has closed, resets the static flags shared with the load dialog and other
        /// forms and clears ProductParameterUsed.
        /// </summary>
        private void ParameterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ParameterLoadModeForm.ParameterLoadResult = false;
            ParameterFormOnly = false;
            Kernel.Instance.ParameterManager.ProductParameterUsed.Clear();
        }

        /// <summary>
        /// Conversion is refused when FormFileSign is 0, which is the compatible state.
        /// VersionConversion(false) converts without sending. On success the sign is cleared, the
        /// title rebuilt and the user told that the values have not been sent yet.
        /// </summary>
        private void btnVersionConversion_Click(object sender, EventArgs e)
        {
            if (Kernel.Instance.ParameterManager.FormFileSign == 0)
            {
                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_CompatibilityCurVer, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                if (Kernel.Instance.ParameterManager.VersionConversion(false))
                {
                    MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_ConverSuccess, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Kernel.Instance.ParameterManager.FormFileSign = 0;
                    Kernel.Instance.ParameterManager.SystemParameterData.GetDFVersionNo();
                    Text = Properties.Resources.ParameterForm_EditParaFilePara + " D:" + Kernel.Instance.ParameterManager.SystemParameterData.DspVersionNo + " F:" + Kernel.Instance.ParameterManager.SystemParameterData.FPGAVersionNo + "）";
                    FlushSelectedNode();
                    MessBoxPCRForm.MessageBoxExShow(Properties.Resources.MainForm_ParaNotSentToDrive, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_ConverFailed, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Stores the choice in the static ValueDescription for later forms, and adds or removes
        /// the CellClick handler that opens the combo. ParameterForm_Load detaches this handler
        /// while it restores Checked, so CellClick is not attached twice.
        /// </summary>
        private void chkSetValueDescription_CheckedChanged(object sender, EventArgs e)
        {
            this.comboBoxEx1.Hide();
            ValueDescription = chkSetValueDescription.Checked;
            if (chkSetValueDescription.Checked)
            {
                this.dgvParameter.CellClick += dgvParameter_CellClick;
            }
            else
            {
                this.dgvParameter.CellClick -= dgvParameter_CellClick;
            }
        }

        /// <summary>
        /// Fills the overlay combo from lststr and selects the item whose leading number equals the
        /// cell value. The number is the text before a colon at index 1 or 2, and any other item
        /// counts as 0. Example: items "0:a" and "12:b" with cell value 12 select the second item.
        /// Setting SelectedIndex raises SelectedValueChanged, so CurRow is set before the loop. An
        /// empty lststr does nothing.
        /// </summary>
        private void InitCombox(int nRow)
        {
            if (lststr != null && lststr.Count > 0)
            {
                this.CurRow = nRow;
                this.comboBoxEx1.Items.Clear();//每次刷新Item前先清空数据
                for (int i = 0; i < lststr.Count; i++)
                {
                    this.comboBoxEx1.Items.Add(lststr[i]);
                    int number = 0;
                    if (lststr[i].ToString().IndexOf(":") == 1)
                    {
                        number = int.Parse(lststr[i].ToString().Substring(0, 1));
                    }
                    else if (lststr[i].ToString().IndexOf(":") == 2)
                    {
                        number = int.Parse(lststr[i].ToString().Substring(0, 2));
                    }


                    if ((Int32)this.dgvParameter.Rows[nRow].Cells[CurColumn].Value == number)
                    {
                        this.comboBoxEx1.SelectedIndex = i;//设置整个comboBox1控件的默认选中开关
                    }

                }
                this.comboBoxEx1.Show();
            }
        }

        /// <summary>
        /// Places the combo over the clicked cell in form coordinates from GetX and GetY, sized to
        /// the column width and row height, with a drop-down at least 120 pixels wide. The names
        /// are swapped: nWidth holds the y position and nHeight the x position.
        /// </summary>
        private void ComboxMove(int nRow, int nRowFirst, int nColumn)
        {
            int nHeight = 0;
            int nWidth = 0;
            int colWidth = 0;
            int rowHeight = 0;
            colWidth = this.dgvParameter.Columns[nColumn].Width;
            rowHeight = this.dgvParameter.Rows[nRow].Height;
            nWidth = GetY(nRow, nRowFirst);
            nHeight = GetX(nColumn);


            this.comboBoxEx1.SetBounds(nHeight, nWidth, colWidth, rowHeight);
            if (colWidth > 120)
            {
                this.comboBoxEx1.DropDownWidth = colWidth;
            }
            else
            {
                this.comboBoxEx1.DropDownWidth = 120;
            }

        }

        /// <summary>
        /// Left edge of a column in form coordinates: the grid's left, plus the row-header width h,
        /// plus the widths of all earlier columns, minus the horizontal scroll offset. Example:
        /// with the designer widths and no scrolling, column 4 lies at 177 + h + 65 + 65 + 240 +
        /// 120 = 667 + h.
        /// </summary>
        private int GetX(int curColumn)
        {
            int x = 0;
            x = dgvParameter.Bounds.X + dgvParameter.TopLeftHeaderCell.Size.Width;
            if (curColumn <= dgvParameter.ColumnCount)
            {
                for (int i = 0; i < curColumn; i++)
                {
                    x += dgvParameter.Columns[i].HeaderCell.Size.Width;
                }
                int nx1 = this.dgvParameter.HorizontalScrollingOffset;
                x -= nx1;
            }
            return x;
        }


        /// <summary>
        /// Top edge in form coordinates: the grid's top plus the column-header height H, plus the
        /// height of the first displayed row once for each row between it and the target row.
        /// Example: grid top -1, first displayed row 10 of height 23, target row 12: -1 + H + 2 ×
        /// 23 = H + 45.
        /// </summary>
        private int GetY(int curRow, int curRowFirst)
        {
            int y = 0;
            y = dgvParameter.Bounds.Y + dgvParameter.TopLeftHeaderCell.Size.Height;
            if (curRow <= dgvParameter.RowCount)
            {
                for (int i = curRowFirst; i < curRow; i++)
                {
                    y += dgvParameter.Rows[curRowFirst].Height;
                }
            }
            return y;
        }





        /// <summary>
        /// Takes the leading number of the chosen item (text before a colon at index 1 or 2,
        /// otherwise 0), checks it against the entry's range and writes it into column 4 of CurRow.
        /// It then sends it when the set came from the drive. Example: "3:x" gives 3, and with Min
        /// 0 and Max 2 the range warning is shown and nothing is written.
        /// </summary>
        private void comboBoxEx1_SelectedValueChanged(object sender, EventArgs e)
        {
            Int32 number = 0;
            var ds = dgvParameter.DataSource as List<ParameterEntry>;
            if (ds == null)
            {
                return;
            }
            var cell = dgvParameter.Rows[CurRow].Cells[4];

            var pe = ds[CurRow];

            if (this.comboBoxEx1.Text.ToString().IndexOf(":") == 1)
            {
                number = int.Parse(this.comboBoxEx1.Text.ToString().Substring(0, 1));
            }
            else if (this.comboBoxEx1.Text.ToString().IndexOf(":") == 2)
            {
                number = int.Parse(this.comboBoxEx1.Text.ToString().Substring(0, 2));
            }


            if ((pe.Min > number) || (pe.Max < number))
            {
                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.GainForm_NotAtRisk + "(" + pe.Min + "~" + pe.Max + ")，" + Properties.Resources.GainForm_PlResetPara, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.comboBoxEx1.Hide();
                return;
            }


            // Setting a bound cell's value pushes it into the ParameterEntry, which SendValue
            // below then transmits.
            this.dgvParameter.Rows[CurRow].Cells[4].Value = number;





            if (Kernel.Instance.ParameterManager.ParameterFromSource == ParameterFromSource.ServoDriver)
            {
                bool bEnable = true;
                if (USBConnectManager.GetInstance().ConnectStatus)
                {
                    if (!pe.SendValue())
                    {
                        bEnable = false;
                        MessageBoxEx.UseSystemLocalizedString = true;
                        MessageBoxEx.Show(this, Properties.Resources.ParameterForm_UpdateMotorFailed, Properties.Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    bEnable = false;
                    MessageBoxEx.UseSystemLocalizedString = true;
                    MessageBoxEx.Show(this, Properties.Resources.ParameterForm_CheckUSB, Properties.Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // OldValue comes from CellClick, so the reboot reminder appears only when the
                // chosen number differs from the value at click time and the send succeeded.
                if (OldValue != (Int32)this.dgvParameter.Rows[CurRow].Cells[4].Value)
                {
                    if (bEnable)
                    {
                        if ((pe.AttrIsValid(ParameterEntry.ParameterAttrBit.Reboot)) && (Kernel.Instance.ParameterManager.ParameterFromSource == ParameterFromSource.ServoDriver))
                        {
                            MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ParameterForm_ParasNeedWriteToEEPROM, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }

            this.comboBoxEx1.Hide();
        }

        /// <summary>
        /// Attached only while value descriptions are on. For a click on the value column of a data
        /// row whose entry is not SPIN input, it places the combo over the cell, loads the options
        /// from pe.Inputs and shows it. SPIN entries keep normal in-place editing. It also records
        /// the row and OldValue for the later comparison.
        /// </summary>
        private void dgvParameter_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.comboBoxEx1.Hide();

                if (e.ColumnIndex != 4)
                {
                    return;
                }
                if (e.RowIndex == -1)
                {
                    return;
                }



                this.edittingRow = e.RowIndex;

                Int32 parameterNumber = e.RowIndex;
                OldValue = (Int32)dgvParameter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                var ds = dgvParameter.DataSource as List<ParameterEntry>;
                if (ds == null)
                {
                    return;
                }
                var cell = dgvParameter.Rows[e.RowIndex].Cells[e.ColumnIndex];

                var pe = ds[e.RowIndex];

                if (pe.InputType == ParameterInputType.SPIN)
                {
                    return;
                }
                DataGridView dgv = sender as DataGridView;
                if (dgv != null)
                {

                    if (dgv.SelectedCells.Count > 0)
                    {
                        Rectangle rect = dgv.Bounds;
                        int nRow = e.RowIndex;
                        int nRowSecond = e.RowIndex;
                        // Index of the top visible row, the point GetY starts counting from.
                        int nRowFirst = this.dgvParameter.FirstDisplayedScrollingRowIndex;
                        int nColumn = e.ColumnIndex;
                        if (nColumn == CurColumn)
                        {
                            ComboxMove(nRowSecond, nRowFirst, nColumn);
                            lststr.Clear();
                            foreach (string strInput in pe.Inputs)
                            {
                                lststr.Add(strInput);
                            }
                            InitCombox(nRow);
                        }
                    }
                }
            }

            catch (ArgumentException)
            {
                MessageBox.Show(e.ToString());
            }

        }

        /// <summary>
        /// Keeps the combo width and its drop-down width (at least 120) matched to the column at
        /// display position 4 when that column is resized.
        /// </summary>
        private void dgvParameter_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.DisplayIndex == 4)
            {
                this.comboBoxEx1.Width = e.Column.Width;
                if (e.Column.Width > 120)
                {
                    this.comboBoxEx1.DropDownWidth = e.Column.Width;
                }
                else
                {
                    this.comboBoxEx1.DropDownWidth = 120;
                }
            }
        }


        /// <summary>
        /// Hides the combo on any scroll, because its position was worked out for the old scroll
        /// offsets.
        /// </summary>
        private void dgvParameter_Scroll(object sender, ScrollEventArgs e)
        {
            this.comboBoxEx1.Hide();
        }

    }
}
