/*
 * Lets the user pick two parameter sources, loads each into its own parameter group held by
 * Kernel.Instance.ParameterContrast, and runs the comparison between them. On load the dialog
 * either restores an earlier choice passed in through selectOne and selectTwo, or picks defaults
 * based on the USB connection status. OK turns the radio buttons into the two codes and checks
 * them. It then clears both groups and loads group one, then group two, storing source labels for
 * ParametricContrastResultsForm and the Kernel before calling ParameterContraster. The static
 * Allow flag becomes true, and the form closes, only when every step succeeds; any failure shows a
 * message and leaves the dialog open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace ServoDriverRS232
{
    public class ContrastOptionForm : Office2007Form
    {
        /// <summary>
        /// Source code for group one: 1 means user parameters, 2 means a file, and 0 means nothing
        /// chosen. A nonzero value set before the form loads is restored by SetSelect, and
        /// GetSelection overwrites it when OK is pressed.
        /// </summary>
        public int selectOne;

        /// <summary>
        /// Source code for group two: 1 means user parameters, 2 means the drive initialization
        /// area, 3 means a file, and 0 means nothing chosen.
        /// </summary>
        public int selectTwo;

        /// <summary>
        /// Static result flag shared by every instance. It is cleared on load and on cancel and set
        /// only after a successful comparison; this form never reads it itself.
        /// </summary>
        public static bool Allow;

        private IContainer components;

        /// <summary>
        /// Read-only box, so it is filled only by the file dialog or by SetSelect. When the file
        /// radio is checked, btnEnter_Click refuses an empty value here.
        /// </summary>
        private TextBoxX txtGroupOneOpenFile;

        private ButtonX btnGroupOneOpenFile;

        private ButtonX btnEnter;

        private ButtonX btnCancle;

        private GroupPanel groupPanel1;

        private GroupPanel groupPanel2;

        private TextBoxX txtGroupTwoOpenFile;

        private ButtonX btnGroupTwoOpenFile;

        private RadioButton rdoParameterOneLoadFormUser;

        private RadioButton rdoParameterOneLoadFormFile;

        private RadioButton rdoParameterTwoLoadFormFile;

        private RadioButton rdoParameterTwoLoadFormDrive;

        private RadioButton rdoParameterTwoLoadFormUser;

        private GroupPanel groupPanel3;

        private Label label1;

        private Label label3;

        private Label label2;

        private Label label4;

        private Label label6;

        private Label label5;
         

        /// <summary>
        /// Runs after InitializeComponent so that the localized resource texts replace the literal
        /// texts set by the designer code. Labels 1 to 3 get a number prefix and label4 is wrapped
        /// in parentheses.
        /// </summary>
        public ContrastOptionForm()
        {
            this.InitializeComponent();
            this.btnEnter.Text = Properties.Resources.ConfirmWriteEEPROMForm_Sure;
            this.btnCancle.Text = Properties.Resources.ConfirmWriteEEPROMForm_Cancel;
            this.groupPanel1.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_Para2;
            this.rdoParameterOneLoadFormFile.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_LoadFormFile;
            this.rdoParameterOneLoadFormUser.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_UserParas;
            this.groupPanel2.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_Paras1;
            this.rdoParameterTwoLoadFormFile.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_LoadFormFile;
            this.rdoParameterTwoLoadFormDrive.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_ReadFromDriveInitArea;
            this.rdoParameterTwoLoadFormUser.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_UserParas;
            this.label5.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_CompareParasOfTwoSources;
            this.label6.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_IntroParaLoadWay;
            this.label2.Text = "2." + Properties.Resources.CustomerGainForm_ContrastOptionForm_LoadDriverInitParas;
            this.label1.Text = "1." + Properties.Resources.CustomerGainForm_ContrastOptionForm_LoadParasInterfaceDisplay;
            this.label3.Text = "3." + Properties.Resources.CustomerGainForm_ContrastOptionForm_ParaSetLoadFileSave;
            this.label4.Text = "(" + Properties.Resources.CustomerGainForm_ContrastOptionForm_DisplayParasCompareResults + ")";
            this.groupPanel3.Text = Properties.Resources.CommonNoticeTitle;
            this.Text = Properties.Resources.CustomerGainForm_ContrastOptionForm_ParasCompare;
        }

        private void ContrastOptionForm_Load(object sender, EventArgs e)
        {
            // Reset before this dialog runs so no earlier result counts for this round, also
            // when the dialog is closed without OK or Cancel.
            ParametricContrastResultsForm.ReturnSign = false;
            ContrastOptionForm.Allow = false;
            // Both codes must be nonzero to restore. For example, selectOne = 2 with selectTwo = 0
            // falls through to the defaults, and the earlier group one choice is dropped.
            bool flag = this.selectOne != 0 && this.selectTwo != 0;
            if (flag)
            {
                this.SetSelect();
            }
            else
            {
                // Without a USB connection the drive area can't be read, so that option is
                // disabled and group two defaults to a file instead.
                bool flag2 = !USBConnectManager.GetInstance().ConnectStatus;
                if (flag2)
                {
                    this.rdoParameterTwoLoadFormDrive.Enabled = false;
                    this.rdoParameterTwoLoadFormFile.Checked = true;
                    this.btnGroupTwoOpenFile.Enabled = true;
                }
                else
                {
                    this.rdoParameterTwoLoadFormDrive.Checked = true;
                    this.btnGroupTwoOpenFile.Enabled = false;
                }
                // Group one always defaults to user parameters. Its browse button is disabled here
                // explicitly as well, in case no CheckedChanged event runs.
                this.rdoParameterOneLoadFormUser.Checked = true;
                this.btnGroupOneOpenFile.Enabled = false;
            }
        }

        /// <summary>
        /// Restores the radio buttons, browse buttons and file paths from selectOne and selectTwo.
        /// The drive option is disabled first whenever there is no connection, whatever code is
        /// stored. Codes outside the handled cases leave that group as the designer code set it.
        /// </summary>
        private void SetSelect()
        {
            bool flag = !USBConnectManager.GetInstance().ConnectStatus;
            if (flag)
            {
                this.rdoParameterTwoLoadFormDrive.Enabled = false;
            }
            int num = this.selectOne;
            switch (num)
            {
                case 1:
                    this.rdoParameterOneLoadFormUser.Checked = true;
                    this.btnGroupOneOpenFile.Enabled = false;
                    break;
                case 2:
                    this.rdoParameterOneLoadFormFile.Checked = true;
                    this.btnGroupOneOpenFile.Enabled = true;
                    // SelectOptionOne is written below as the FileParas text followed directly by
                    // the path. That text is cut off to get the path back; a stored string shorter
                    // than it makes Substring throw. The field is cleared after being read, so the
                    // path is restored only once.
                    this.txtGroupOneOpenFile.Text = Kernel.Instance.ParameterContrast.SelectOptionOne.Substring(Properties.Resources.CustomerGainForm_ContrastOptionForm_FileParas.Length);
                    Kernel.Instance.ParameterContrast.SelectOptionOne = string.Empty;
                    break;
            }
            num = this.selectTwo;
            switch (num)
            {
                case 1:
                    this.rdoParameterTwoLoadFormUser.Checked = true;
                    this.btnGroupTwoOpenFile.Enabled = false;
                    break;
                case 2:
                    this.rdoParameterTwoLoadFormDrive.Checked = true;
                    this.btnGroupTwoOpenFile.Enabled = false;
                    break;
                case 3:
                    this.rdoParameterTwoLoadFormFile.Checked = true;
                    this.btnGroupTwoOpenFile.Enabled = true;
                    // SelectOptionTwo is written below as the FileParas text followed directly by
                    // the path, with no ':'. Here too that text is dropped, and a shorter string
                    // throws. The field is cleared after being read.
                    this.txtGroupTwoOpenFile.Text = Kernel.Instance.ParameterContrast.SelectOptionTwo.Substring(Properties.Resources.CustomerGainForm_ContrastOptionForm_FileParas.Length);
                    Kernel.Instance.ParameterContrast.SelectOptionTwo = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Shows a dialog filtered to *.pm files. Cancelling it leaves the current path unchanged.
        /// </summary>
        private void btnGroupOneOpenFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = Properties.Resources.CustomerGainForm_ContrastOptionForm_ParasFiles + "(*.pm)|*.pm";
                bool flag = openFileDialog.ShowDialog() == DialogResult.OK;
                if (flag)
                {
                    this.txtGroupOneOpenFile.Text = openFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Closes the dialog and leaves Allow false, so no comparison result is reported for this
        /// round.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            base.Close();
            ContrastOptionForm.Allow = false;
        }

        /// <summary>
        /// Turns the checked radio buttons into the codes. If no radio in a group is checked, that
        /// group's field keeps its previous value, which may be one set by the caller, and is not
        /// reset to 0.
        /// </summary>
        private void GetSelection()
        {
            bool @checked = this.rdoParameterOneLoadFormUser.Checked;
            if (@checked)
            {
                this.selectOne = 1;
            }
            else
            {
                bool checked2 = this.rdoParameterOneLoadFormFile.Checked;
                if (checked2)
                {
                    this.selectOne = 2;
                }
            }
            @checked = this.rdoParameterTwoLoadFormUser.Checked;
            if (@checked)
            {
                this.selectTwo = 1;
            }
            else
            {
                @checked = this.rdoParameterTwoLoadFormDrive.Checked;
                if (@checked)
                {
                    this.selectTwo = 2;
                }
                else
                {
                    @checked = this.rdoParameterTwoLoadFormFile.Checked;
                    if (@checked)
                    {
                        this.selectTwo = 3;
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order, with one message per failure: group one has a source, group
        /// two has a source, then each file choice has a path. Only when all pass are the parameter
        /// groups touched.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            this.GetSelection();
            bool flag = this.selectOne == 0;
            if (flag)
            {
                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.CustomerGainForm_ContrastOptionForm_SelParaOneLoadWay, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                bool flag2 = this.selectTwo == 0;
                if (flag2)
                {
                    MessBoxPCRForm.MessageBoxExShow(Properties.Resources.CustomerGainForm_ContrastOptionForm_SelParaTwoLoadWay, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    bool flag3 = this.rdoParameterOneLoadFormFile.Checked && this.txtGroupOneOpenFile.Text == string.Empty;
                    if (flag3)
                    {
                        MessBoxPCRForm.MessageBoxExShow(Properties.Resources.CustomerGainForm_ContrastOptionForm_ParasOneSelFile, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        bool flag4 = this.rdoParameterTwoLoadFormFile.Checked && this.txtGroupTwoOpenFile.Text == string.Empty;
                        if (flag4)
                        {
                            MessBoxPCRForm.MessageBoxExShow(Properties.Resources.CustomerGainForm_ContrastOptionForm_ParasTwoSelFile, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // Both groups are emptied before loading so entries from an earlier
                            // comparison do not mix in. A load failure below returns at once,
                            // leaving the groups partly filled and Allow false.
                            Kernel.Instance.ParameterContrast.ParameterGroupsOne.Clear();
                            Kernel.Instance.ParameterContrast.ParameterGroupsTwo.Clear();
                            int num = this.selectOne;
                            switch (num)
                            {
                                case 1:
                                    {
                                        bool flag5 = !Kernel.Instance.ParameterContrast.LoadFromUser(Kernel.Instance.ParameterContrast.ParameterGroupsOne);
                                        if (flag5)
                                        {
                                            MessBoxPCRForm.MessageBoxExShow(Properties.Resources.CustomerGainForm_ContrastOptionForm_ReadUserParaFailure, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                        ParametricContrastResultsForm.SelectOneString = Properties.Resources.CustomerGainForm_ContrastOptionForm_UserParas;
                                        // For user parameters only the resource text is stored.
                                        // SetSelect reads SelectOptionOne back only for code 2, so
                                        // this value is never cut up.
                                        Kernel.Instance.ParameterContrast.SelectOptionOne = Properties.Resources.CustomerGainForm_ContrastOptionForm_UserParas;
                                        break;
                                    }
                                case 2:
                                    {
                                        bool flag6 = !Kernel.Instance.ParameterContrast.LoadFromFile(this.txtGroupOneOpenFile.Text, Kernel.Instance.ParameterContrast.ParameterGroupsOne);
                                        if (flag6)
                                        {
                                            MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ContrastOptionForm_ParaOutofRange, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                        // The display string puts ':' between the label and the
                                        // path, while the stored SelectOptionOne has none. With
                                        // label F and path C:\a.pm this gives F:C:\a.pm for
                                        // display and FC:\a.pm stored, which is the form SetSelect
                                        // expects.
                                        ParametricContrastResultsForm.SelectOneString = Properties.Resources.CustomerGainForm_ContrastOptionForm_FileParas + ":" + this.txtGroupOneOpenFile.Text;
                                        Kernel.Instance.ParameterContrast.SelectOptionOne = Properties.Resources.CustomerGainForm_ContrastOptionForm_FileParas + this.txtGroupOneOpenFile.Text;
                                        break;
                                    }
                                // Reached only when selectOne holds something other than 1 or 2.
                                // That can happen when no group one radio was checked and the
                                // field kept a caller-set value.
                                default:
                                    MessageBoxEx.Show("Error！");
                                    return;
                            }
                            num = this.selectTwo;
                            switch (num)
                            {
                                case 1:
                                    {
                                        bool flag7 = !Kernel.Instance.ParameterContrast.LoadFromUser(Kernel.Instance.ParameterContrast.ParameterGroupsTwo);
                                        if (flag7)
                                        {
                                            MessBoxPCRForm.MessageBoxExShow(Properties.Resources.CustomerGainForm_ContrastOptionForm_ReadUserParaFailure, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                        ParametricContrastResultsForm.SelectTwoString = Properties.Resources.CustomerGainForm_ContrastOptionForm_UserParas;
                                        Kernel.Instance.ParameterContrast.SelectOptionTwo = Properties.Resources.CustomerGainForm_ContrastOptionForm_UserParas;
                                        break;
                                    }
                                case 2:
                                    {
                                        // LoadFactorySetting fills group two, and then each
                                        // entry's Value is replaced by its DefValue. This way the
                                        // comparison sees the default values rather than whatever
                                        // Value was loaded.
                                        Kernel.Instance.ParameterContrast.LoadFactorySetting(Kernel.Instance.ParameterContrast.ParameterGroupsTwo);
                                        foreach (ParameterEntry current in Kernel.Instance.ParameterContrast.ParameterGroupsTwo)
                                        {
                                            current.Value = current.DefValue;
                                        }
                                        ParametricContrastResultsForm.SelectTwoString = Properties.Resources.CustomerGainForm_ContrastOptionForm_ReadDriveInitArea;
                                        Kernel.Instance.ParameterContrast.SelectOptionTwo = Properties.Resources.CustomerGainForm_ContrastOptionForm_ReadDriveInitArea;
                                        break;
                                    }
                                case 3:
                                    {
                                        bool flag8 = !Kernel.Instance.ParameterContrast.LoadFromFile(this.txtGroupTwoOpenFile.Text, Kernel.Instance.ParameterContrast.ParameterGroupsTwo);
                                        if (flag8)
                                        {
                                            MessBoxPCRForm.MessageBoxExShow(Properties.Resources.ContrastOptionForm_ParaOutofRange, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                            return;
                                        }
                                        // Unlike group one, no ':' goes between the resource text
                                        // and the path. SetSelect removes that resource text from
                                        // this string.
                                        ParametricContrastResultsForm.SelectTwoString = Properties.Resources.CustomerGainForm_ContrastOptionForm_FileParas + this.txtGroupTwoOpenFile.Text;
                                        Kernel.Instance.ParameterContrast.SelectOptionTwo = Properties.Resources.CustomerGainForm_ContrastOptionForm_FileParas + this.txtGroupTwoOpenFile.Text;
                                        break;
                                    }
                            }
                            // The comparison runs only after both groups have loaded successfully.
                            // On failure the dialog stays open with Allow still false, so the user
                            // can change the sources and try again.
                            bool flag9 = !Kernel.Instance.ParameterContrast.ParameterContraster();
                            if (flag9)
                            {
                                MessBoxPCRForm.MessageBoxExShow(Properties.Resources.CustomerGainForm_ContrastOptionForm_ParaCompareFailure, Properties.Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // Allow is set before Close, so it is already true by the time the
                                // dialog has finished closing.
                                ContrastOptionForm.Allow = true;
                                base.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the group one browse handler, but it writes the chosen path into the group two
        /// box.
        /// </summary>
        private void btnGroupTwoOpenFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = Properties.Resources.CustomerGainForm_ContrastOptionForm_ParasFiles + "(*.pm)|*.pm";
                bool flag = openFileDialog.ShowDialog() == DialogResult.OK;
                if (flag)
                {
                    this.txtGroupTwoOpenFile.Text = openFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Fires both when the radio is checked and when it is unchecked, so the browse button is
        /// enabled exactly while the file option is selected.
        /// </summary>
        private void rdoParameterTwoLoadFormFile_CheckedChanged(object sender, EventArgs e)
        {
            bool @checked = this.rdoParameterTwoLoadFormFile.Checked;
            if (@checked)
            {
                this.btnGroupTwoOpenFile.Enabled = true;
            }
            else
            {
                this.btnGroupTwoOpenFile.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps group one's browse button enabled only while its file radio is checked. Clicking
        /// the user radio unchecks this one, which raises this event and disables the button.
        /// </summary>
        private void rdoParameterOneLoadFormFile_CheckedChanged(object sender, EventArgs e)
        {
            bool @checked = this.rdoParameterOneLoadFormFile.Checked;
            if (@checked)
            {
                this.btnGroupOneOpenFile.Enabled = true;
            }
            else
            {
                this.btnGroupOneOpenFile.Enabled = false;
            }
        }
        /// <summary>
        /// Releases the component container, when one exists, before the base form's cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-style layout: it creates the controls, places group one, group two and the
        /// notice panel, and wires the click, CheckedChanged and Load handlers. Its literal texts
        /// are all replaced by the constructor afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ContrastOptionForm));
            this.txtGroupOneOpenFile = new TextBoxX();
            this.btnGroupOneOpenFile = new ButtonX();
            this.btnEnter = new ButtonX();
            this.btnCancle = new ButtonX();
            this.groupPanel1 = new GroupPanel();
            this.rdoParameterOneLoadFormFile = new RadioButton();
            this.rdoParameterOneLoadFormUser = new RadioButton();
            this.groupPanel2 = new GroupPanel();
            this.rdoParameterTwoLoadFormFile = new RadioButton();
            this.rdoParameterTwoLoadFormDrive = new RadioButton();
            this.rdoParameterTwoLoadFormUser = new RadioButton();
            this.txtGroupTwoOpenFile = new TextBoxX();
            this.btnGroupTwoOpenFile = new ButtonX();
            this.groupPanel3 = new GroupPanel();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtGroupOneOpenFile
            // 
            this.txtGroupOneOpenFile.Border.Class = "TextBoxBorder";
            this.txtGroupOneOpenFile.Border.CornerType = eCornerType.Square;
            this.txtGroupOneOpenFile.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtGroupOneOpenFile.Location = new Point(172, 34);
            this.txtGroupOneOpenFile.Name = "txtGroupOneOpenFile";
            this.txtGroupOneOpenFile.ReadOnly = true;
            this.txtGroupOneOpenFile.Size = new Size(100, 21);
            this.txtGroupOneOpenFile.TabIndex = 6;
            // 
            // btnGroupOneOpenFile
            // 
            this.btnGroupOneOpenFile.AccessibleRole = AccessibleRole.PushButton;
            this.btnGroupOneOpenFile.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnGroupOneOpenFile.Location = new Point(117, 34);
            this.btnGroupOneOpenFile.Name = "btnGroupOneOpenFile";
            this.btnGroupOneOpenFile.Size = new Size(49, 21);
            this.btnGroupOneOpenFile.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnGroupOneOpenFile.TabIndex = 5;
            this.btnGroupOneOpenFile.Text = "...";
            this.btnGroupOneOpenFile.Click += new EventHandler(this.btnGroupOneOpenFile_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.AccessibleRole = AccessibleRole.PushButton;
            this.btnEnter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnEnter.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnEnter.Location = new Point(51, 250);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(75, 23);
            this.btnEnter.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnEnter.TabIndex = 1;
            this.btnEnter.Text = "确定";
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancle.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancle.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancle.Location = new Point(189, 250);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new Size(75, 23);
            this.btnCancle.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnCancle.TabIndex = 2;
            this.btnCancle.Text = "取消";
            this.btnCancle.Click += new EventHandler(this.btnCancle_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.rdoParameterOneLoadFormFile);
            this.groupPanel1.Controls.Add(this.rdoParameterOneLoadFormUser);
            this.groupPanel1.Controls.Add(this.txtGroupOneOpenFile);
            this.groupPanel1.Controls.Add(this.btnGroupOneOpenFile);
            this.groupPanel1.Location = new Point(12, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(289, 93);
            this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel1.TabIndex = 7;
            this.groupPanel1.Text = "参数组1  ";
            // 
            // rdoParameterOneLoadFormFile
            // 
            this.rdoParameterOneLoadFormFile.AutoSize = true;
            this.rdoParameterOneLoadFormFile.BackColor = Color.Transparent;
            this.rdoParameterOneLoadFormFile.ForeColor = Color.Black;
            this.rdoParameterOneLoadFormFile.Location = new Point(5, 34);
            this.rdoParameterOneLoadFormFile.Name = "rdoParameterOneLoadFormFile";
            this.rdoParameterOneLoadFormFile.Size = new Size(95, 16);
            this.rdoParameterOneLoadFormFile.TabIndex = 8;
            this.rdoParameterOneLoadFormFile.TabStop = true;
            this.rdoParameterOneLoadFormFile.Text = "从文件中读取";
            this.rdoParameterOneLoadFormFile.UseVisualStyleBackColor = false;
            this.rdoParameterOneLoadFormFile.CheckedChanged += new EventHandler(this.rdoParameterOneLoadFormFile_CheckedChanged);
            // 
            // rdoParameterOneLoadFormUser
            // 
            this.rdoParameterOneLoadFormUser.AutoSize = true;
            this.rdoParameterOneLoadFormUser.BackColor = Color.Transparent;
            this.rdoParameterOneLoadFormUser.ForeColor = Color.Black;
            this.rdoParameterOneLoadFormUser.Location = new Point(5, 2);
            this.rdoParameterOneLoadFormUser.Name = "rdoParameterOneLoadFormUser";
            this.rdoParameterOneLoadFormUser.Size = new Size(143, 16);
            this.rdoParameterOneLoadFormUser.TabIndex = 7;
            this.rdoParameterOneLoadFormUser.TabStop = true;
            this.rdoParameterOneLoadFormUser.Text = "用户参数（界面参数）";
            this.rdoParameterOneLoadFormUser.UseVisualStyleBackColor = false;
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.rdoParameterTwoLoadFormFile);
            this.groupPanel2.Controls.Add(this.rdoParameterTwoLoadFormDrive);
            this.groupPanel2.Controls.Add(this.rdoParameterTwoLoadFormUser);
            this.groupPanel2.Controls.Add(this.txtGroupTwoOpenFile);
            this.groupPanel2.Controls.Add(this.btnGroupTwoOpenFile);
            this.groupPanel2.Location = new Point(12, 111);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new Size(289, 125);
            this.groupPanel2.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel2.TabIndex = 8;
            this.groupPanel2.Text = "参数组2";
            // 
            // rdoParameterTwoLoadFormFile
            // 
            this.rdoParameterTwoLoadFormFile.AutoSize = true;
            this.rdoParameterTwoLoadFormFile.BackColor = Color.Transparent;
            this.rdoParameterTwoLoadFormFile.ForeColor = Color.Black;
            this.rdoParameterTwoLoadFormFile.Location = new Point(5, 73);
            this.rdoParameterTwoLoadFormFile.Name = "rdoParameterTwoLoadFormFile";
            this.rdoParameterTwoLoadFormFile.Size = new Size(95, 16);
            this.rdoParameterTwoLoadFormFile.TabIndex = 10;
            this.rdoParameterTwoLoadFormFile.TabStop = true;
            this.rdoParameterTwoLoadFormFile.Text = "从文件中读取";
            this.rdoParameterTwoLoadFormFile.UseVisualStyleBackColor = false;
            this.rdoParameterTwoLoadFormFile.CheckedChanged += new EventHandler(this.rdoParameterTwoLoadFormFile_CheckedChanged);
            // 
            // rdoParameterTwoLoadFormDrive
            // 
            this.rdoParameterTwoLoadFormDrive.AutoSize = true;
            this.rdoParameterTwoLoadFormDrive.BackColor = Color.Transparent;
            this.rdoParameterTwoLoadFormDrive.ForeColor = Color.Black;
            this.rdoParameterTwoLoadFormDrive.Location = new Point(5, 39);
            this.rdoParameterTwoLoadFormDrive.Name = "rdoParameterTwoLoadFormDrive";
            this.rdoParameterTwoLoadFormDrive.Size = new Size(155, 16);
            this.rdoParameterTwoLoadFormDrive.TabIndex = 9;
            this.rdoParameterTwoLoadFormDrive.TabStop = true;
            this.rdoParameterTwoLoadFormDrive.Text = "从驱动器初始化区域读取";
            this.rdoParameterTwoLoadFormDrive.UseVisualStyleBackColor = false;
            // 
            // rdoParameterTwoLoadFormUser
            // 
            this.rdoParameterTwoLoadFormUser.AutoSize = true;
            this.rdoParameterTwoLoadFormUser.BackColor = Color.Transparent;
            this.rdoParameterTwoLoadFormUser.ForeColor = Color.Black;
            this.rdoParameterTwoLoadFormUser.Location = new Point(5, 4);
            this.rdoParameterTwoLoadFormUser.Name = "rdoParameterTwoLoadFormUser";
            this.rdoParameterTwoLoadFormUser.Size = new Size(143, 16);
            this.rdoParameterTwoLoadFormUser.TabIndex = 8;
            this.rdoParameterTwoLoadFormUser.TabStop = true;
            this.rdoParameterTwoLoadFormUser.Text = "用户参数（界面参数）";
            this.rdoParameterTwoLoadFormUser.UseVisualStyleBackColor = false;
            // 
            // txtGroupTwoOpenFile
            // 
            this.txtGroupTwoOpenFile.Border.Class = "TextBoxBorder";
            this.txtGroupTwoOpenFile.Border.CornerType = eCornerType.Square;
            this.txtGroupTwoOpenFile.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.txtGroupTwoOpenFile.Location = new Point(172, 73);
            this.txtGroupTwoOpenFile.Name = "txtGroupTwoOpenFile";
            this.txtGroupTwoOpenFile.ReadOnly = true;
            this.txtGroupTwoOpenFile.Size = new Size(100, 21);
            this.txtGroupTwoOpenFile.TabIndex = 6;
            // 
            // btnGroupTwoOpenFile
            // 
            this.btnGroupTwoOpenFile.AccessibleRole = AccessibleRole.PushButton;
            this.btnGroupTwoOpenFile.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnGroupTwoOpenFile.Location = new Point(117, 73);
            this.btnGroupTwoOpenFile.Name = "btnGroupTwoOpenFile";
            this.btnGroupTwoOpenFile.Size = new Size(49, 21);
            this.btnGroupTwoOpenFile.Style = eDotNetBarStyle.StyleManagerControlled;
            this.btnGroupTwoOpenFile.TabIndex = 5;
            this.btnGroupTwoOpenFile.Text = "...";
            this.btnGroupTwoOpenFile.Click += new EventHandler(this.btnGroupTwoOpenFile_Click);
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.label6);
            this.groupPanel3.Controls.Add(this.label5);
            this.groupPanel3.Controls.Add(this.label4);
            this.groupPanel3.Controls.Add(this.label3);
            this.groupPanel3.Controls.Add(this.label2);
            this.groupPanel3.Controls.Add(this.label1);
            this.groupPanel3.Location = new Point(307, 12);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new Size(310, 235);
            this.groupPanel3.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel3.TabIndex = 10;
            this.groupPanel3.Text = "提 示    ";
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            this.label6.ForeColor = SystemColors.ControlText;
            this.label6.Location = new Point(3, 31);
            this.label6.Name = "label6";
            this.label6.Size = new Size(297, 31);
            this.label6.TabIndex = 12;
            this.label6.Text = "参数加载方式简介：";
            // 
            // label5
            // 
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = SystemColors.ControlText;
            this.label5.Location = new Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(297, 31);
            this.label5.TabIndex = 11;
            this.label5.Text = "功能简介：对两份不同加载的参数进行对比。";
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(15, 177);
            this.label4.Name = "label4";
            this.label4.Size = new Size(274, 37);
            this.label4.TabIndex = 10;
            this.label4.Text = "（点击“确定”后，显示对比结果）";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(4, 146);
            this.label3.Name = "label3";
            this.label3.Size = new Size(297, 31);
            this.label3.TabIndex = 9;
            this.label3.Text = "3.从文件中读取：加载文件中保存的参数设定值。";
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(4, 103);
            this.label2.Name = "label2";
            this.label2.Size = new Size(297, 31);
            this.label2.TabIndex = 8;
            this.label2.Text = "2.从驱动器初始化区域读取：加载驱动器初始化区域的参数设定值。";
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = SystemColors.ControlText;
            this.label1.Location = new Point(3, 62);
            this.label1.Name = "label1";
            this.label1.Size = new Size(297, 31);
            this.label1.TabIndex = 7;
            this.label1.Text = "1.用户参数：加载参数界面显示的参数，可由用户编辑得到。";
            // 
            // ContrastOptionForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(622, 285);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnEnter);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContrastOptionForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "参数对比";
            this.Load += new EventHandler(this.ContrastOptionForm_Load);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
