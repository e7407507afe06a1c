/*
 * Runs one or more bool-returning work callbacks on a BackgroundWorker as soon as the dialog is
 * shown. Callers subscribe to WorkHandler and call SetTip before showing the form, because the
 * failure text is read when the work completes. On success the form sets DialogResult.Yes, which
 * ends a ShowDialog call. On failure or exception it stops the marquee, shows the failure text and
 * reveals a button whose DialogResult is No; with ControlBox off, that button is the only way to
 * close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 进度对话框：显示时在后台执行工作，成功则以 DialogResult.Yes 关闭，失败则显示失败提示
    /// </summary>
    public class ProgressBarForm : Office2007Form
    {
        #region Define Delegate
        /// <summary>
        /// 后台工作，返回是否成功
        /// </summary>
        public delegate bool WorkDelegrate();
        #endregion

        #region Define Event
        /// <summary>
        /// 显示时执行的工作
        /// </summary>
        public event WorkDelegrate WorkHandler;
        #endregion

        #region Define Control
        private LabelX lblTip;
        private ProgressBar progressBar;
        private ButtonX btnClose;
        private BackgroundWorker worker;
        private string failTip;
        #endregion

        #region Define Function
        public ProgressBarForm()
        {
            this.InitializeComponent();
            this.btnClose.Text = Resources.ConfirmWriteEEPROMForm_Sure;
        }

        private void InitializeComponent()
        {
            this.lblTip = new DevComponents.DotNetBar.LabelX();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnClose = new DevComponents.DotNetBar.ButtonX();
            this.worker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.Location = new System.Drawing.Point(20, 16);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(320, 23);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(20, 48);
            this.progressBar.MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(320, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // btnClose
            // 
            this.btnClose.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnClose.Location = new System.Drawing.Point(265, 80);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnClose.Visible = false;
            // 
            // worker
            // 
            this.worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.worker_DoWork);
            this.worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            // 
            // ProgressBarForm
            // 
            this.ClientSize = new System.Drawing.Size(360, 115);
            this.ControlBox = false;
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressBarForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.ProgressBarForm_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 设定标题
        /// </summary>
        public void SetTitle(string title)
        {
            this.Text = title;
        }

        /// <summary>
        /// 设定工作中的提示和失败时的提示
        /// </summary>
        public void SetTip(string tip, string failTip)
        {
            this.lblTip.Text = tip;
            this.failTip = failTip;
        }

        private void ProgressBarForm_Shown(object sender, EventArgs e)
        {
            this.worker.RunWorkerAsync();
        }

        /// <summary>
        /// 依次执行所有工作，有一个失败即为失败
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool result = true;
            if (this.WorkHandler != null)
            {
                // Callbacks run one by one on the worker thread, and && stops at the first false,
                // so later callbacks are skipped. For example, with three callbacks where the
                // second fails, the third never runs. With no subscribers the result stays true
                // and the dialog closes with Yes.
                foreach (WorkDelegrate work in this.WorkHandler.GetInvocationList())
                {
                    result = result && work();
                }
            }
            e.Result = result;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error is tested first because reading e.Result after the work threw raises an
            // exception instead of returning a value.
            if (e.Error == null && (bool)e.Result)
            {
                this.DialogResult = DialogResult.Yes;
                return;
            }
            if (e.Error != null)
            {
                LogManager.WriteLog(LogLevel.Error, "ProgressBarForm", e.Error.Message);
            }
            // Leaving Marquee style stops the animation, so the bar no longer suggests that work
            // is in progress.
            this.progressBar.Style = ProgressBarStyle.Continuous;
            this.progressBar.Value = 0;
            this.lblTip.Text = this.failTip;
            this.btnClose.Visible = true;
        }
        #endregion
    }
}
