/*
 * Dialog that writes a DSP or FPGA .hex program to the drive and shows progress. The upgrade
 * button copies the chosen file and type into fields, marks the shared upgrade manager as started
 * and runs WriteContentToHardware on a BackgroundWorker. Meanwhile a 300 ms timer polls the
 * manager's stage and file position to drive the progress bar. The completion handler re-enables
 * the button, stops the timer and shows a message for the returned status. On load, the form reads
 * and shows the drive's boot version.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Win32;

namespace ServoDriverRS232
{
    /// <summary>
    /// 升级硬件程序窗体。
    /// </summary>
    public partial class ManualUpgradeHardwareForm : Office2007Form
    {
        #region "字段"

        /// <summary>
        /// filePath and fileFlag are copied from the controls on the UI thread before the worker
        /// starts, so the worker reads only these fields. fileFlag is the combo key: 0 for DSP, 1
        /// for FPGA.
        /// </summary>
        private string filePath;
        private int fileFlag;
        /// <summary>
        /// Written by the worker thread and read by the completion handler after the worker
        /// finishes.
        /// </summary>
        private UpgradeOnlineManager.HardwareUpdateStatus updateResult;
        /// <summary>
        /// Counts timer ticks; it is reset only when the tick handler reaches the final stage.
        /// </summary>
        private int timerCount;

        #endregion

        /// <summary>
        /// 升级硬件程序窗体构造函数。
        /// </summary>
        public ManualUpgradeHardwareForm()
        {
            InitializeComponent();
            lbUpgradeStatus.Text = Properties.Resources.UpgradeHardwareForm_Ready;
            labelX1.Text = Properties.Resources.ManualUpgradeHardwareForm_FileType + ":";
            labelX2.Text = Properties.Resources.ParameterForm_File + ":";
            btnSelectFile.Text = Properties.Resources.ManualUpgradeHardwareForm_Select;
            btnUpgrade.Text = Properties.Resources.ManualUpgradeHardwareForm_Update;
            labelX3.Text = Properties.Resources.UpgradeHardwareForm_BootVer;
            this.Text = Properties.Resources.UpgradeHardwareForm_UpdateHarPro;
            // Key -1 is the placeholder item that btnUpgrade_Click rejects. With ValueMember
            // "Key", SelectedValue is the int key.
            List<KeyValuePair<int, string>> fileTypes = new List<KeyValuePair<int, string>>();
            fileTypes.Add(new KeyValuePair<int, string>(-1, "--" + Properties.Resources.LogicMonitorParameter_PleaseSelect + "--"));
            fileTypes.Add(new KeyValuePair<int, string>(0, "DSP"));
            fileTypes.Add(new KeyValuePair<int, string>(1, "FPGA"));
            cmbFileType.DataSource = fileTypes;
            cmbFileType.DisplayMember = "Value";
            cmbFileType.ValueMember = "Key";

            // The worker's handlers are attached here; the button, timer and form events are wired
            // in InitializeComponent.
            bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
            bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(bgWorker_ProgressChanged);
        }

        #region "方法"

        /// <summary>
        /// 选择硬件程序文件事件处理。
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            ofdFile.Filter = Properties.Resources.ManualUpgradeHardwareForm_ProgramFile + "(*.hex)|*.hex";
            if (this.ofdFile.ShowDialog() == DialogResult.OK)
            {
                // The extension check is case-insensitive, so both .hex and .HEX pass; any other
                // name leaves txtFile unchanged.
                if (this.ofdFile.FileName.ToLower().EndsWith(".hex"))
                {
                    this.txtFile.Text = this.ofdFile.FileName;
                }
                else
                {
                    MessageBoxEx.Show(this, Properties.Resources.ManualUpgradeHardwareForm_SelectOneFile + "!", Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

        /// <summary>
        /// 升级硬件程序事件处理函数。
        /// </summary>
        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            // -1 is the placeholder key and means no file type was chosen.
            if (cmbFileType.SelectedValue.ToString() == "-1")
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, Properties.Resources.ManualUpgradeHardwareForm_SelectFileType, Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbFileType.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtFile.Text))
            {
                MessageBoxEx.UseSystemLocalizedString = true;
                MessageBoxEx.Show(this, Properties.Resources.ManualUpgradeHardwareForm_FileNotEmpty + "!", Properties.Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtFile.Focus();
                return;
            }

            this.fileFlag = int.Parse(this.cmbFileType.SelectedValue.ToString());
            this.filePath = this.txtFile.Text.Trim();
            // The button stays disabled until RunWorkerCompleted runs. This keeps RunWorkerAsync
            // from being called while the worker is busy, where it would throw
            // InvalidOperationException.
            this.btnUpgrade.Enabled = false;
            lbUpgradeStatus.Text = Properties.Resources.ManualUpgradeHardwareForm_updating + "...";

            // Set before the timer starts, so the first ticks draw an empty bar instead of the
            // stage left by a previous run.
            Kernel.Instance.UpgradeHardware.UpdateGrade = UpgradeOnlineManager.HwUpdateGrade.Start;
            progressBar1.Value = progressBar1.Minimum;
            this.progressTimer.Enabled = true;
            this.bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 异步升级进程
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, so it must not touch controls; the status goes into a
            // field rather than e.Result.
            this.updateResult = Kernel.Instance.UpgradeHardware.WriteContentToHardware(this.filePath, this.fileFlag);
        }

        /// <summary>
        /// 异步升级完成
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.btnUpgrade.Enabled = true;
            string strUpdateResult = "";
            // An exception thrown in DoWork arrives as e.Error and is shown as a failure, instead
            // of the possibly stale updateResult.
            switch (e.Error != null ? UpgradeOnlineManager.HardwareUpdateStatus.Failed : this.updateResult)
            {
                case UpgradeOnlineManager.HardwareUpdateStatus.InvalidFile:
                    strUpdateResult = Properties.Resources.UpgradeHardwareForm_FileInvalid;
                    break;
                case UpgradeOnlineManager.HardwareUpdateStatus.InvalidChanel:
                    strUpdateResult = Properties.Resources.UpgradeHardwareForm_CommFailure;
                    break;
                case UpgradeOnlineManager.HardwareUpdateStatus.EraseError:
                    strUpdateResult = Properties.Resources.UpgradeHardwareForm_EraseFailure;
                    break;
                case UpgradeOnlineManager.HardwareUpdateStatus.Failed:
                    strUpdateResult = Properties.Resources.UpgradeHardwareForm_AppUpFailure;
                    break;
                case UpgradeOnlineManager.HardwareUpdateStatus.Success:
                    strUpdateResult = Properties.Resources.UpgradeHardwareForm_CompleAppUp;
                    break;
                default:
                    strUpdateResult = Properties.Resources.UpgradeHardwareForm_AppUpFailure;
                    break;
            }
            // The timer is stopped before the label is written, so no later tick replaces the
            // result text with a percentage.
            this.progressTimer.Enabled = false;
            lbUpgradeStatus.Text = strUpdateResult;
        }

        /// <summary>
        /// 异步进度更改事件
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// 窗体装载事件处理函数。
        /// </summary>
        private void UpgradeHardwareForm_Load(object sender, EventArgs e)
        {
            ReadBootVersionDataBlock readBootVersionDataBlock = new ReadBootVersionDataBlock();
            if (readBootVersionDataBlock.Update())
            {
                // The version is an integer of the form major × 100 + minor: 101 shows as "1.01",
                // 5 as "0.05" and 1234 as "12.34".
                int mainVersion = readBootVersionDataBlock.BootVersion / 100;
                int subVersion = readBootVersionDataBlock.BootVersion % 100;
                this.labelBootVer.Text = mainVersion.ToString() + "." + Convert.ToString(subVersion, 10).PadLeft(2, '0');
            }
            else
            {
                this.labelBootVer.Text = Properties.Resources.UpgradeHardwareForm_LoadFailed;
            }
        }

        /// <summary>
        /// 窗体关闭事件处理函数。
        /// </summary>
        private void UpgradeHardwareForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer first keeps ticks from updating controls while the form closes.
            // CancelAsync only requests cancellation, and only when the worker supports it.
            this.progressTimer.Enabled = false;
            if (this.bgWorker.WorkerSupportsCancellation)
            {
                this.bgWorker.CancelAsync();
            }
        }

        /// <summary>
        /// 进度条反馈信息
        /// </summary>
        private void progressTimer_Tick(object sender, EventArgs e)
        {
            double percent = 0;
            timerCount++;
            // None and Start show an empty bar. The later stages fill 0–20% while erasing and
            // 20–100% while sending.
            if (Kernel.Instance.UpgradeHardware.UpdateGrade == UpgradeOnlineManager.HwUpdateGrade.None || Kernel.Instance.UpgradeHardware.UpdateGrade == UpgradeOnlineManager.HwUpdateGrade.Start)
            {
                progressBar1.Value = progressBar1.Minimum;
            }
            else if (Kernel.Instance.UpgradeHardware.UpdateGrade == UpgradeOnlineManager.HwUpdateGrade.Erasing)
            {
                // Elapsed time is estimated as tick count times the timer interval. It counts
                // every tick since the last reset, including ticks spent in the Start stage. For
                // example, 10 ticks with DSP selected is 3000 ms, and 3000 / 20000 × 0.2 = 0.03,
                // or 3%.
                int eraseDelay = timerCount * progressTimer.Interval;
                int eraseInterval = 100000;
                // The expected erase time depends on the file type: index 1 (DSP) 20 s, index 2
                // (FPGA) 10 s, otherwise 100 s. Erasing fills 0–20% of the bar.
                if (cmbFileType.SelectedIndex == 1)
                {
                    eraseInterval = 20000;
                }
                else if (cmbFileType.SelectedIndex == 2)
                {
                    eraseInterval = 10000;
                }
                else
                {
                    eraseInterval = 100000;
                }
                if (eraseDelay < eraseInterval)
                {
                    percent = (double)eraseDelay / eraseInterval * 0.2;
                }
                else
                {
                    percent = 0.2;
                }
            }
            else if (Kernel.Instance.UpgradeHardware.UpdateGrade == UpgradeOnlineManager.HwUpdateGrade.FileSending)
            {
                // Sending progress scales FileIndex over TotalLenth into the remaining 80%: 500 of
                // 1000 gives 0.2 + 0.4 = 0.6, or 60%. FileIndex must not exceed TotalLenth, or the
                // value passes the bar's maximum.
                percent = 0.2 + (double)Kernel.Instance.UpgradeHardware.FileIndex * 0.8 / Kernel.Instance.UpgradeHardware.TotalLenth;
            }
            else
            {
                // Any other stage is treated as finished: the bar is filled, the tick count is
                // reset and the timer is stopped.
                percent = 1;
                timerCount = 0;
                this.progressTimer.Enabled = false;
            }
            // percent × 100 maps onto the bar's default 0–100 range; ProgressBar throws
            // ArgumentOutOfRangeException for a value outside it.
            progressBar1.Value = (int)(percent * 100);
            // At 100 the completion text is shown before RunWorkerCompleted reports the actual
            // status, which then overwrites it.
            if (progressBar1.Value == progressBar1.Maximum)
            {
                lbUpgradeStatus.Text = Properties.Resources.UpgradeHardwareForm_CompleAppUp;
            }
            else
            {
                lbUpgradeStatus.Text = progressBar1.Value.ToString() + "%";
            }
        }


        #endregion

    }
}
