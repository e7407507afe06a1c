/*
 * Updates a servo drive's DSP and/or FPGA firmware from a local upgrade package. Load reads the
 * boot version, and Shown and the bus/pulse radio show the version taken from the chosen package
 * name. The upgrade click picks the newest matching package, unpacks it into the startup folder
 * and locates the hex file. It then runs the hardware write on a BackgroundWorker through the
 * shared filePath and fileFlag fields. A 300 ms timer polls the kernel's upgrade stage to draw
 * progress. When both parts are chosen, the completion handler chains the DSP pass into the FPGA
 * pass, and the final completion deletes the hex files.
 */
using DevComponents.DotNetBar;
using ServoDriverRS232.Properties;
using System;
using System.IO;
using System.Windows.Forms;
using static ServoDriverRS232.UpgradeOnlineManager;

namespace ServoDriverRS232
{
    public class AutoUpgradeHardwareForm : Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private LabelX lbUpgradeStatus;
        private ButtonX btnUpgrade;
        private OpenFileDialog ofdFile;
        private System.ComponentModel.BackgroundWorker bgWorker;
        private Timer progressTimer;
        private ProgressBar progressBar1;
        private LabelX labelX3;
        private LabelX labelBootVer;
        private CheckBox chkDsp;
        private CheckBox chkFpga;
        private ButtonX btnHanual;
        /// <summary>
        /// Checked means bus drive: the package is then looked for in StartupSettings.M2FilePath
        /// with a boot-version-dependent pattern instead of the startup folder.
        /// </summary>
        private RadioButton rdo1;
        /// <summary>
        /// Pulse drive, checked by default; it uses the plain package pattern in the startup
        /// folder.
        /// </summary>
        private RadioButton rdo2;
        private LabelX lblHardVersion;
        private LabelX labelX1;
        /// <summary>
        /// 升级文件的路径
        /// </summary>
        private string filePath;
        /// <summary>
        /// 标识DSP和FPGA程序
        /// dsp : 0
        /// fpga: 1
        /// </summary>
        private int fileFlag;
        /// <summary>
        /// 更新硬件的结果
        /// </summary>
        HardwareUpdateStatus updateResult;
        /// <summary>
        /// 是否继续更新，当同时更新Dsp和Fpga
        /// </summary>
        private bool isContinueUpdate;
        /// <summary>
        /// 定时器计次数
        /// </summary>
        private int timerCount;

        #region init

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The texts assigned here are placeholders; the constructor replaces most of them with
        /// localized resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoUpgradeHardwareForm));
            this.lbUpgradeStatus = new DevComponents.DotNetBar.LabelX();
            this.btnUpgrade = new DevComponents.DotNetBar.ButtonX();
            this.ofdFile = new System.Windows.Forms.OpenFileDialog();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.progressTimer = new System.Windows.Forms.Timer(this.components);
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelBootVer = new DevComponents.DotNetBar.LabelX();
            this.chkDsp = new System.Windows.Forms.CheckBox();
            this.chkFpga = new System.Windows.Forms.CheckBox();
            this.btnHanual = new DevComponents.DotNetBar.ButtonX();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.lblHardVersion = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lbUpgradeStatus
            // 
            this.lbUpgradeStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbUpgradeStatus.Location = new System.Drawing.Point(40, 231);
            this.lbUpgradeStatus.Name = "lbUpgradeStatus";
            this.lbUpgradeStatus.Size = new System.Drawing.Size(194, 23);
            this.lbUpgradeStatus.TabIndex = 0;
            this.lbUpgradeStatus.Text = "准备就绪";
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpgrade.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnUpgrade.Location = new System.Drawing.Point(54, 162);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(133, 23);
            this.btnUpgrade.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUpgrade.TabIndex = 7;
            this.btnUpgrade.Text = "开始更新";
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // progressTimer
            // 
            this.progressTimer.Interval = 300;
            this.progressTimer.Tick += new System.EventHandler(this.progressTimer_Tick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(40, 202);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(323, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 8;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(21, 8);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(115, 23);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX3.TabIndex = 10;
            this.labelX3.Text = "Boot版本:";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelBootVer
            // 
            this.labelBootVer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelBootVer.Location = new System.Drawing.Point(142, 8);
            this.labelBootVer.Name = "labelBootVer";
            this.labelBootVer.Size = new System.Drawing.Size(105, 23);
            this.labelBootVer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelBootVer.TabIndex = 11;
            this.labelBootVer.Text = "0.01";
            // 
            // chkDsp
            // 
            this.chkDsp.AutoSize = true;
            this.chkDsp.Location = new System.Drawing.Point(63, 98);
            this.chkDsp.Name = "chkDsp";
            this.chkDsp.Size = new System.Drawing.Size(90, 16);
            this.chkDsp.TabIndex = 12;
            this.chkDsp.Text = "更新DSP版本";
            this.chkDsp.UseVisualStyleBackColor = true;
            // 
            // chkFpga
            // 
            this.chkFpga.AutoSize = true;
            this.chkFpga.Location = new System.Drawing.Point(63, 130);
            this.chkFpga.Name = "chkFpga";
            this.chkFpga.Size = new System.Drawing.Size(96, 16);
            this.chkFpga.TabIndex = 12;
            this.chkFpga.Text = "更新FPGA版本";
            this.chkFpga.UseVisualStyleBackColor = true;
            // 
            // btnHanual
            // 
            this.btnHanual.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnHanual.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnHanual.Location = new System.Drawing.Point(217, 162);
            this.btnHanual.Name = "btnHanual";
            this.btnHanual.Size = new System.Drawing.Size(133, 23);
            this.btnHanual.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnHanual.TabIndex = 13;
            this.btnHanual.Text = "切换手动更新";
            this.btnHanual.Click += new System.EventHandler(this.btnHanual_Click);
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.Location = new System.Drawing.Point(175, 64);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(83, 16);
            this.rdo1.TabIndex = 14;
            this.rdo1.Text = "总线驱动器";
            this.rdo1.UseVisualStyleBackColor = true;
            this.rdo1.CheckedChanged += new System.EventHandler(this.rdo1_CheckedChanged);
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.Checked = true;
            this.rdo2.Location = new System.Drawing.Point(63, 64);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(83, 16);
            this.rdo2.TabIndex = 14;
            this.rdo2.TabStop = true;
            this.rdo2.Text = "脉冲驱动器";
            this.rdo2.UseVisualStyleBackColor = true;
            // 
            // lblHardVersion
            // 
            this.lblHardVersion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHardVersion.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHardVersion.Location = new System.Drawing.Point(142, 33);
            this.lblHardVersion.Name = "lblHardVersion";
            this.lblHardVersion.Size = new System.Drawing.Size(164, 23);
            this.lblHardVersion.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.lblHardVersion.TabIndex = 11;
            this.lblHardVersion.Text = "----";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(21, 33);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(115, 23);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.labelX1.TabIndex = 10;
            this.labelX1.Text = "固件版本:";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // AutoUpgradeHardwareForm
            // 
            this.ClientSize = new System.Drawing.Size(397, 264);
            this.Controls.Add(this.rdo2);
            this.Controls.Add(this.rdo1);
            this.Controls.Add(this.btnHanual);
            this.Controls.Add(this.chkFpga);
            this.Controls.Add(this.chkDsp);
            this.Controls.Add(this.lblHardVersion);
            this.Controls.Add(this.labelBootVer);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.lbUpgradeStatus);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoUpgradeHardwareForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更新硬件程序";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpgradeHardwareForm_FormClosing);
            this.Load += new System.EventHandler(this.UpgradeHardwareForm_Load);
            this.Shown += new System.EventHandler(this.AutoUpgradeHardwareForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AutoUpgradeHardwareForm()
        {
            InitializeComponent();
            lbUpgradeStatus.Text = Resources.UpgradeHardwareForm_Ready;
            btnUpgrade.Text = Resources.UpgradeHardwareForm_State;
            labelX3.Text = Resources.UpgradeHardwareForm_BootVer + ":";
            chkDsp.Text = Resources.UpgradeHardwareForm_UpdateDspVer;
            chkFpga.Text = Resources.UpgradeHardwareForm_UpdateFPGAVer;
            Text = Resources.UpgradeHardwareForm_UpdateHarPro;
            btnHanual.Text = Resources.ManualUpgradeHardwareForm_ToManual;
            rdo2.Text = Resources.CommonForm_MotorTypePulse;
            rdo1.Text = Resources.CommonForm_MotorTypeBus;
            labelX1.Text = Resources.AboutForm_DriveHardwareVersion + ":";
            // The worker's handlers are wired here rather than in InitializeComponent, so they are
            // attached once per form instance.
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bgWorker_ProgressChanged);

        }

        /// <summary>
        /// Looks only in the top level of the startup folder. On a match it stores the first
        /// returned path in filePath, which bgWorker_DoWork later reads. On no match filePath keeps
        /// its previous value.
        /// </summary>
        private bool CheckUpgradeFiles(string searchFile)
        {
            string[] files = Directory.GetFiles(System.Windows.Forms.Application.StartupPath, searchFile, SearchOption.TopDirectoryOnly);
            if (files.Length > 0)
            {
                this.filePath = files[0];
                return true;
            }
            else
            {
                return false;
            }
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // 0.07 is the fallback when the label text does not parse, for example the load-failed
            // text. On a bus drive that fallback selects the M2 pattern.
            double bootVer = 0.07;
            try
            {
                bootVer = double.Parse(this.labelBootVer.Text, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
            }
            string path = System.Windows.Forms.Application.StartupPath;
            string pattern = "WSDV_EC_*.bravevia";
            // Boot version 0.06 parses below 0.07 and selects the v6 package pattern. 0.07 or
            // higher selects the M2 pattern.
            if (this.rdo1.Checked)
            {
                path = StartupSettings.M2FilePath;
                if (bootVer < 0.07)
                {
                    pattern = "WSDV_EC_*.v6.lower.bravevia";
                }
                else
                {
                    pattern = "WSDV_EC_*M2.lower.bravevia";
                }
            }
            string[] files = Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly);
            if (files.Length < 1)
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, Resources.UpgradeHardwareForm_UpFileLose + "!", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string file = files[0];
            if (files.Length > 1)//两个及两个以上版本
            {
                // Two or more matching packages: the one with the latest LastWriteTime wins.
                file = this.GetNewestFile(files);//要求更新最新
            }

            // This check runs before unpacking, so nothing is extracted when neither part is
            // chosen.
            if (!chkDsp.Checked && !chkFpga.Checked)
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, Resources.UpgradeHardwareForm_ChooseUpHarPro + "!", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Unpack errors are logged, not thrown, so a failed extraction shows up below as a
            // missing hex file.
            UnPackFile(file, System.Windows.Forms.Application.StartupPath);

            if (chkDsp.Checked && chkFpga.Checked)//全选
            {
                if (!CheckUpgradeFiles("WISE-DSP-*.hex"))
                {
                    MessageBoxEx.UseSystemLocalizedString = true;
                    MessageBoxEx.Show(this, Resources.UpgradeHardwareForm_DSPFileLose + "!", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeleteHexFile();
                    return;
                }
                // This second check leaves filePath pointing at the FPGA hex. UpdateDsp must run
                // next because it re-runs the DSP check and resets filePath to the DSP file before
                // the worker starts.
                if (!CheckUpgradeFiles("WISE-FPGA-*.hex"))
                {
                    MessageBoxEx.UseSystemLocalizedString = true;
                    MessageBoxEx.Show(this, Resources.UpgradeHardwareForm_FPGAFileLose + "!", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeleteHexFile();
                    return;
                }
                this.isContinueUpdate = true;//需要继续更新
                // Only the DSP pass is started here; the FPGA pass is started from
                // bgWorker_RunWorkerCompleted once the DSP pass reports Success.
                this.UpdateDsp();

            }
            else if (chkDsp.Checked && !chkFpga.Checked)//只更新DSP
            {
                this.UpdateDsp();
            }
            else if (!chkDsp.Checked && chkFpga.Checked)//只更新Fpga
            {
                this.UpdateFpga();
            }
        }

        /// <summary>
        /// 更新硬件DSP
        /// </summary> 
        private void UpdateDsp()
        {
            // This re-search is what sets filePath to the DSP hex for the worker. On failure the
            // extracted hex files are removed.
            if (!CheckUpgradeFiles("WISE-DSP-*.hex"))
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, Resources.UpgradeHardwareForm_DSPFileLose + "!", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DeleteHexFile();
                return;
            }
            // 0 tells WriteContentToHardware to write DSP, and gives the timer its 20 s erase
            // estimate.
            this.fileFlag = 0;
            this.EnableControl(false);
            lbUpgradeStatus.Text = Resources.UpgradeHardwareForm_DSPUpdating;
            // Start makes the timer hold the bar at the minimum until the kernel moves to the
            // erasing stage.
            Kernel.Instance.UpgradeHardware.UpdateGrade = HwUpdateGrade.Start;
            this.progressBar1.Value = this.progressBar1.Minimum;
            this.progressTimer.Enabled = true;
            bgWorker.RunWorkerAsync();
        }


        private string GetNewestFile(string[] arr)
        {
            // The array must hold at least one path. The comparison is strict, so among equal
            // timestamps the earliest entry in the array is kept.
            System.IO.FileInfo fBase = new System.IO.FileInfo(arr[0]);
            DateTime writeDate = fBase.LastWriteTime;//最近写入的日期
            string resultFileName = arr[0];//最后的结果
            foreach (string filePath in arr)
            {
                System.IO.FileInfo f = new System.IO.FileInfo(filePath);
                if (f.LastWriteTime > writeDate)
                {
                    writeDate = f.LastWriteTime;
                    resultFileName = filePath;
                }
            }

            return resultFileName;
        }

        /// <summary>
        /// 更新硬件FPGA
        /// </summary>
        private void UpdateFpga()
        {
            if (!CheckUpgradeFiles("WISE-FPGA-*.hex"))
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, Resources.UpgradeHardwareForm_FPGAFileLose + "!", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DeleteHexFile();
                return;
            }
            // 1 selects FPGA in WriteContentToHardware and gives the timer a 10 s erase estimate.
            this.fileFlag = 1;
            this.EnableControl(false);
            lbUpgradeStatus.Text = Resources.UpgradeHardwareForm_FPGAUpdating;
            Kernel.Instance.UpgradeHardware.UpdateGrade = HwUpdateGrade.Start;
            this.progressBar1.Value = this.progressBar1.Minimum;
            this.progressTimer.Enabled = true;
            // RunWorkerAsync throws while the worker is busy. This loop polls once a second on the
            // UI thread until it is idle, which matters when this is reached from the DSP pass's
            // completion handler.
            while (bgWorker.IsBusy)
            {
                System.Threading.Thread.Sleep(1000);
            }
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 解压升级包
        /// </summary>
        /// <param name="softPath"></param>
        /// <param name="saveFloder"></param>
        public static void UnPackFile(string softPath, string saveFloder)
        {
            // A missing target folder silently redirects extraction to the desktop. The trailing
            // backslash is appended because the path is passed to UnPack as a folder prefix.
            if (!System.IO.Directory.Exists(saveFloder))
            {
                saveFloder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            }
            if (!saveFloder.EndsWith(@"\"))
            {
                saveFloder += @"\";
            }
            try
            {
                UpgradeOnlineManager.PackageService.UnPack(softPath, saveFloder);
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging, so callers cannot tell from this
                // method whether extraction worked.
                LogManager.WriteLog(LogLevel.Error, "UpgradeHardware", Resources.UpgradeHardwareForm_UnpackError + ex.Message);
            }
        }

        /// <summary>
        /// Only the two checkboxes and two buttons are toggled; the radio buttons stay as they are.
        /// </summary>
        private void EnableControl(bool isEnable)
        {
            this.chkFpga.Enabled = isEnable;
            this.chkDsp.Enabled = isEnable;
            this.btnUpgrade.Enabled = isEnable;
            this.btnHanual.Enabled = isEnable;
        }
        private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread. It reads filePath and fileFlag as set just before
            // RunWorkerAsync and leaves its result in updateResult for the completed handler. An
            // exception here reaches the handler as e.Error instead.
            updateResult = Kernel.Instance.UpgradeHardware.WriteContentToHardware(filePath, fileFlag);
        }
        private void bgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            string message;
            // A thrown exception overrides whatever updateResult held from an earlier pass, so it
            // is reported as a failure.
            if (e.Error != null)
            {
                this.updateResult = HardwareUpdateStatus.Failed;
            }
            switch (this.updateResult)
            {
                case HardwareUpdateStatus.InvalidFile:
                    message = Resources.UpgradeHardwareForm_FileInvalid;
                    break;
                case HardwareUpdateStatus.InvalidChanel:
                    message = Resources.UpgradeHardwareForm_CommFailure;
                    break;
                case HardwareUpdateStatus.EraseError:
                    message = Resources.UpgradeHardwareForm_EraseFailure;
                    break;
                case HardwareUpdateStatus.Failed:
                    message = Resources.UpgradeHardwareForm_AppUpFailure;
                    break;
                case HardwareUpdateStatus.Success:
                    message = Resources.UpgradeHardwareForm_AppUpsuccess;
                    break;
                // Any status not listed, such as a newly added enum value, is reported as a failed
                // upgrade.
                default:
                    message = Resources.UpgradeHardwareForm_AppUpFailure;
                    break;
            }
            // The timer is stopped before the text is set, so a pending tick cannot overwrite the
            // final message.
            this.progressTimer.Enabled = false;
            lbUpgradeStatus.Text = message;
            // When both DSP and FPGA are chosen, the DSP pass ends here and the FPGA pass starts
            // at once if the DSP pass succeeded. The flag is cleared first so the FPGA completion
            // takes the else branch, restores the controls and deletes the hex files.
            if (isContinueUpdate && this.updateResult == HardwareUpdateStatus.Success)
            {
                this.isContinueUpdate = false;
                this.UpdateFpga();
            }
            else
            {
                this.isContinueUpdate = false;
                this.EnableControl(true);
                try
                {
                    // The wait loop, like the deletion, sits inside the try, so a file that cannot
                    // be deleted is logged instead of escaping the event handler.
                    while (this.bgWorker.IsBusy)
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                    DeleteHexFile();
                }
                catch (Exception ex)
                {
                    LogManager.WriteLog(LogLevel.Error, "UpgradeHardware", Resources.UpgradeHardwareForm_DelHexErr + ex.Message);
                }
            }
        }

        private void DeleteHexFile()
        {
            // Deletes every .hex in the startup folder's top level, not only files from this
            // package. The first file that cannot be deleted throws and leaves the rest in place.
            string[] files = Directory.GetFiles(System.Windows.Forms.Application.StartupPath, "*.hex", SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                System.IO.File.Delete(file);
            }
        }

        /// <summary>
        /// Progress is not reported through the worker; progressTimer_Tick polls the kernel's stage
        /// and file index instead.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        private void UpgradeHardwareForm_Load(object sender, EventArgs e)
        {
            ReadBootVersionDataBlock bootVersion = new ReadBootVersionDataBlock();
            if (bootVersion.Update())
            {
                // BootVersion is an integer in hundredths: 7 becomes 0 and 7 and shows as "0.07";
                // 112 shows as "1.12". The zero padding keeps the text parseable as the decimal
                // the upgrade click compares with 0.07.
                int ver = bootVersion.BootVersion / 100;
                int version = bootVersion.BootVersion % 100;
                labelBootVer.Text = ver.ToString() + "." + Convert.ToString(version, 10).PadLeft(2, '0');
            }
            else
            {
                labelBootVer.Text = Resources.UpgradeHardwareForm_LoadFailed;
            }
            //默认都更新
            chkDsp.Checked = true;
            // Both are checked on each load, so the default action upgrades DSP and FPGA together.
            chkFpga.Checked = true;
        }

        private void UpgradeHardwareForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.progressTimer.Enabled = false;
            // DoWork never checks CancellationPending, so a write already in progress is not
            // stopped by closing the form.
            if (bgWorker.WorkerSupportsCancellation)
            {
                bgWorker.CancelAsync();
            }
        }

        #endregion
        private void progressTimer_Tick(object sender, EventArgs e)
        {
            // The bar is split 20% for erasing and 80% for sending the file.
            double aimPro = 0.0;//目标占的比例
            // Counts every tick since the last finished pass, including Idle and Start ticks. The
            // erase estimate therefore includes time spent before erasing began.
            this.timerCount++;
            if (Kernel.Instance.UpgradeHardware.UpdateGrade == HwUpdateGrade.Idle || Kernel.Instance.UpgradeHardware.UpdateGrade == HwUpdateGrade.Start)
            {
                progressBar1.Value = this.progressBar1.Minimum;
            }
            else if (Kernel.Instance.UpgradeHardware.UpdateGrade == HwUpdateGrade.Erasing)//在擦写阶段
            {
                // Elapsed time is estimated as ticks times 300 ms. For FPGA, 20 ticks give 6000
                // ms, 6000 / 10000 × 0.2 = 0.12, shown as 12%. From 10 s (DSP 20 s) onward the bar
                // stays at 20% until sending starts.
                double proTime = this.timerCount * this.progressTimer.Interval;//假数据
                double totalTime = 100000.0;
                if (this.fileFlag == 0)
                {
                    totalTime = 20000.0;
                }
                else if (this.fileFlag == 1)
                {
                    totalTime = 10000.0;
                }
                else
                {
                    totalTime = 100000.0;//默认
                }
                if (proTime < totalTime)
                {
                    aimPro = proTime / totalTime * 0.2;
                }
                else
                {
                    aimPro = 0.2;
                }
            }
            else if (Kernel.Instance.UpgradeHardware.UpdateGrade == HwUpdateGrade.FileSending)
            {
                // Sending maps the kernel's byte index linearly onto 20–100%. Index 5000 of 10000
                // gives 0.2 + 0.4 = 0.6, shown as 60%.
                aimPro = 0.2 + Kernel.Instance.UpgradeHardware.FileIndex * 0.8 / (double)Kernel.Instance.UpgradeHardware.TotalLenth;
            }
            else
            {
                // Any stage other than Idle, Start, Erasing or FileSending is treated as finished: the
                // bar is set to full, the tick count is reset for the next file, and the timer
                // stops itself.
                aimPro = 1.0;
                this.timerCount = 0;
                this.progressTimer.Enabled = false;
            }
            // The bar keeps its default 0–100 range, so the fraction is scaled by 100 and
            // truncated. Reaching 100 switches the label to the completion text instead of a
            // percentage.
            progressBar1.Value = (int)(aimPro * 100);
            if (progressBar1.Value == progressBar1.Maximum)
            {
                this.lbUpgradeStatus.Text = Resources.UpgradeHardwareForm_CompleAppUp;
            }
            else
            {
                this.lbUpgradeStatus.Text = this.progressBar1.Value.ToString() + "%";
            }
        }

        private void btnHanual_Click(object sender, EventArgs e)
        {
            Form mannual = new ManualUpgradeHardwareForm();
            mannual.StartPosition = FormStartPosition.Manual;
            // The manual form opens modally, placed 2 px right of and 100 px below this form's
            // top-left corner.
            mannual.Location = new System.Drawing.Point(this.Location.X + 2, this.Location.Y + 100);
            mannual.ShowDialog();
        }

        private void AutoUpgradeHardwareForm_Shown(object sender, EventArgs e)
        {
            // This runs after Load, so labelBootVer already holds the boot version that decides
            // the bus-drive package pattern.
            ShowHardwareFileVersion();
        }

        private void ShowHardwareFileVersion()
        {
            // Uses the same package selection as btnUpgrade_Click, so the version shown is that of
            // the package an upgrade would use. The two copies must be changed together.
            double bootVer = 0.07;
            try
            {
                bootVer = double.Parse(this.labelBootVer.Text, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
            }
            string path = System.Windows.Forms.Application.StartupPath;
            string pattern = "WSDV_EC_*.bravevia";
            if (this.rdo1.Checked)
            {
                path = StartupSettings.M2FilePath;
                if (bootVer < 0.07)
                {
                    pattern = "WSDV_EC_*.v6.lower.bravevia";
                }
                else
                {
                    pattern = "WSDV_EC_*M2.lower.bravevia";
                }
            }
            string[] files = Directory.GetFiles(path, pattern, SearchOption.TopDirectoryOnly);
            if (files.Length < 1)
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, Resources.UpgradeHardwareForm_UpFileLose + "!", Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string file = files[0];
            if (files.Length > 1)//两个及两个以上版本
            {
                file = this.GetNewestFile(files);//要求更新最新
            }
            string ver = "----";
            try
            {
                // The version is the text between the first '[' and the first ']' in the full
                // path. For a package named WSDV_EC_[2.3.1].bravevia that is "2.3.1". A bracket in
                // a folder name is found first. A missing bracket makes Substring throw, leaving
                // "----".
                int start = file.IndexOf("[");
                int end = file.IndexOf("]");
                ver = file.Substring(start + 1, end - start - 1);
            }
            catch
            {
            }
            lblHardVersion.Text = ver;

        }

        /// <summary>
        /// Only this radio has a handler. Because the two share a group, it fires both when rdo1
        /// becomes checked and when rdo2 does, so either switch refreshes the version and may show
        /// the missing-package warning.
        /// </summary>
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            ShowHardwareFileVersion();
        }

    }
}
