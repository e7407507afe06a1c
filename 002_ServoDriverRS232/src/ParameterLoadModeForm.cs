/*
 * Lets the user choose where parameters come from before the parameter window opens: the connected
 * servo driver, a .pm file, or factory settings. Each button calls the matching load on
 * Kernel.Instance.ParameterManager. Only when that load succeeds does LoadSucceeded set the static
 * ParameterLoadResult and close the dialog with OK. A failed load leaves the dialog open with the
 * flag false, so another source can be tried. Cancel or Esc closes it with Cancel.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 参数加载方式：打开参数窗口前选择参数来源（驱动器、参数文件或出厂设置），加载成功后 MainForm 才打开参数窗口
    /// </summary>
    public class ParameterLoadModeForm : Office2007Form
    {
        #region Define Control
        private ButtonX btnServoDriver;
        private ButtonX btnFile;
        private ButtonX btnFactory;
        private ButtonX btnCancel;
        #endregion

        #region Define Attribute
        /// <summary>
        /// 所选方式加载成功；参数窗口关闭时复位
        /// </summary>
        public static bool ParameterLoadResult;

        /// <summary>
        /// 连接后已从驱动器读取过参数（MainForm 设定）
        /// </summary>
        public static bool ParameterLoad;

        /// <summary>
        /// 加载的参数文件名，参数窗口载入时放入标题后清空
        /// </summary>
        public static string fileName = string.Empty;
        #endregion

        #region Define Function
        public ParameterLoadModeForm()
        {
            this.InitializeComponent();
            // Cleared on every construction so a result from an earlier dialog cannot carry over
            // into this one.
            ParameterLoadResult = false;
            this.Text = Resources.MainForm_Parameter;
            this.btnServoDriver.Text = Resources.ParameterForm_ReceivesParaInDrive;
            this.btnFile.Text = Resources.ParameterForm_LoadFormParaFile;
            // 该文字作窗口标题时后接版本号，这里去掉结尾的括号
            this.btnFactory.Text = Resources.ParameterForm_FactoryParaValue.TrimEnd('(', '（', ' ');
            this.btnCancel.Text = Resources.ConfirmWriteEEPROMForm_Cancel;
            // 从驱动器读取需要连接
            this.btnServoDriver.Enabled = USBConnectManager.GetInstance().ConnectStatus;
        }

        private void InitializeComponent()
        {
            this.btnServoDriver = new DevComponents.DotNetBar.ButtonX();
            this.btnFile = new DevComponents.DotNetBar.ButtonX();
            this.btnFactory = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // btnServoDriver
            // 
            this.btnServoDriver.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnServoDriver.Location = new System.Drawing.Point(20, 16);
            this.btnServoDriver.Name = "btnServoDriver";
            this.btnServoDriver.Size = new System.Drawing.Size(240, 28);
            this.btnServoDriver.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnServoDriver.Click += new System.EventHandler(this.btnServoDriver_Click);
            // 
            // btnFile
            // 
            this.btnFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFile.Location = new System.Drawing.Point(20, 54);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(240, 28);
            this.btnFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // btnFactory
            // 
            this.btnFactory.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFactory.Location = new System.Drawing.Point(20, 92);
            this.btnFactory.Name = "btnFactory";
            this.btnFactory.Size = new System.Drawing.Size(240, 28);
            this.btnFactory.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFactory.Click += new System.EventHandler(this.btnFactory_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(185, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // ParameterLoadModeForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 172);
            this.Controls.Add(this.btnServoDriver);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.btnFactory);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParameterLoadModeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 从驱动器读取全部参数；失败时进度窗口显示提示，本窗口留下以便另选来源
        /// </summary>
        private void btnServoDriver_Click(object sender, EventArgs e)
        {
            ProgressBarForm progressBar = new ProgressBarForm();
            progressBar.SetTitle(Resources.ParameterForm_ReadParameter);
            progressBar.SetTip(Resources.ParameterForm_ReadParameterFromMotor + @"...", Resources.ParameterForm_ReadDriveParaFailed);
            progressBar.WorkHandler += Kernel.Instance.ParameterManager.LoadFromServoDriver;
            // The progress window runs LoadFromServoDriver as its work handler. Only a Yes result
            // counts as success; any other result leaves this dialog open.
            if (progressBar.ShowDialog() == DialogResult.Yes)
            {
                // 与参数窗口的“接收”相同：可直接发送，标题显示驱动器的版本
                Kernel.Instance.ParameterManager.FormFileSign = 0;
                Kernel.Instance.ParameterManager.SystemParameterData.GetDFVersionNo();
                this.LoadSucceeded();
            }
        }

        /// <summary>
        /// 从参数文件读取：先载入出厂参数，文件中没有的参数保持出厂值
        /// </summary>
        private void btnFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Resources.CustomerGainForm_ContrastOptionForm_ParasFiles + "(*.pm)|*.pm";
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Factory values are loaded first so that parameters the file lacks keep them. If
                // LoadFromFile then returns false, those factory values stay loaded and the dialog
                // stays open after the warning.
                Kernel.Instance.ParameterManager.LoadFromFactorySetting();
                if (Kernel.Instance.ParameterManager.LoadFromFile(ofd.FileName))
                {
                    // The path is kept in the static fileName only when the file loaded
                    // successfully.
                    fileName = ofd.FileName;
                    this.LoadSucceeded();
                }
                else
                {
                    MessBoxPCRForm.MessageBoxExShow(Resources.ParameterLoadModeForm_ParaBeyondRange, Resources.CommonWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 出厂设置参数
        /// </summary>
        private void btnFactory_Click(object sender, EventArgs e)
        {
            Kernel.Instance.ParameterManager.LoadFromFactorySetting();
            this.LoadSucceeded();
        }

        private void LoadSucceeded()
        {
            ParameterLoadResult = true;
            // Setting DialogResult on a form shown with ShowDialog closes it once the click
            // handler returns, handing OK back to the caller.
            this.DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
