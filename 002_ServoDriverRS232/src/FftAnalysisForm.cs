/*
 * Shows a frequency spectrum read from the drive as a single line. Data is read on Load and again
 * on each Receive click, both through ReceiveFft. ReceiveFft asks the shared FFT manager for new
 * data, plots the points from FreqMin upward and rescales both axes. The form closes itself when
 * the connection manager reports a disconnect, and that handler is removed on FormClosed.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using DevComponents.DotNetBar;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// FFT 分析：从驱动器读取频谱数据，在 FreqMin 到 FreqMax 之间画出频谱
    /// </summary>
    public class FftAnalysisForm : Office2007Form
    {
        #region Define Control
        private Chart chartSpectrum;
        private ButtonX btnReceive;
        #endregion

        #region Define Function
        public FftAnalysisForm()
        {
            this.InitializeComponent();
            this.Text = Resources.GainForm_FFTAnalysis;
            this.btnReceive.Text = Resources.GainForm_Receive;
        }

        private void InitializeComponent()
        {
            this.chartSpectrum = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.btnReceive = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum)).BeginInit();
            this.SuspendLayout();
            // 
            // chartSpectrum
            // 
            this.chartSpectrum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.chartSpectrum.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea());
            this.chartSpectrum.Location = new System.Drawing.Point(8, 8);
            this.chartSpectrum.Name = "chartSpectrum";
            this.chartSpectrum.Series.Add(new System.Windows.Forms.DataVisualization.Charting.Series());
            this.chartSpectrum.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            this.chartSpectrum.Series[0].Color = System.Drawing.Color.Blue;
            this.chartSpectrum.Size = new System.Drawing.Size(704, 330);
            // 
            // btnReceive
            // 
            this.btnReceive.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnReceive.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnReceive.Location = new System.Drawing.Point(627, 346);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Size = new System.Drawing.Size(85, 25);
            this.btnReceive.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // FftAnalysisForm
            // 
            this.ClientSize = new System.Drawing.Size(720, 380);
            this.Controls.Add(this.chartSpectrum);
            this.Controls.Add(this.btnReceive);
            this.Name = "FftAnalysisForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FftAnalysisForm_FormClosed);
            this.Load += new System.EventHandler(this.FftAnalysisForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chartSpectrum)).EndInit();
            this.ResumeLayout(false);
        }

        private void FftAnalysisForm_Load(object sender, EventArgs e)
        {
            // 在 FormClosed 中取消订阅
            USBConnectManager.GetInstance().UsbConnectChange += this.UpdateUsbConnectStatus;
            this.ReceiveFft();
        }

        private void FftAnalysisForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            USBConnectManager.GetInstance().UsbConnectChange -= this.UpdateUsbConnectStatus;
        }

        private void btnReceive_Click(object sender, EventArgs e)
        {
            this.ReceiveFft();
        }

        /// <summary>
        /// 读取 FFT 数据并画出频谱：第 i 个数据的频率为 i * FreqMax / FftDataLength，横轴从 FreqMin 到 FreqMax
        /// </summary>
        private void ReceiveFft()
        {
            if (!Kernel.Instance.FftManagement.Update())
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.TestParameter_DataReadFailed, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Drawing goes on after a failed read, using whatever FftData then holds.
            DataPointCollection points = this.chartSpectrum.Series[0].Points;
            points.Clear();
            // Starting at 1 keeps the Y axis at least 0 to 1 even when every plotted value is 0 or
            // below.
            int max = 1;
            for (int i = 0; i < FftAnalysisManager.FftDataLength; i++)
            {
                // Converting to double before dividing keeps the fraction: with FreqMax 1000 and
                // 512 samples, index 3 maps to about 5.86, where integer division would give 5.
                double frequency = i * (double)FftAnalysisManager.FreqMax / FftAnalysisManager.FftDataLength;
                // Bins below FreqMin are neither plotted nor counted toward the maximum.
                if (frequency >= FftAnalysisManager.FreqMin)
                {
                    points.AddXY(frequency, Kernel.Instance.FftManagement.FftData[i]);
                    max = Math.Max(max, Kernel.Instance.FftManagement.FftData[i]);
                }
            }
            ChartHelper chartHelper = new ChartHelper(this.chartSpectrum);
            chartHelper.SetRangeAxisX(FftAnalysisManager.FreqMin, FftAnalysisManager.FreqMax);
            chartHelper.SetRangeAxisY(0, max);
        }

        /// <summary>
        /// 连接断开 (可能在后台线程上)：关闭窗口
        /// </summary>
        private void UpdateUsbConnectStatus(bool isConnected)
        {
            Action<bool> action = (status) =>
            {
                if (!status)
                {
                    this.Close();
                }
            };
            // BeginInvoke runs the check on the UI thread; only a false status closes the form.
            this.BeginInvoke(action, isConnected);
        }
        #endregion
    }
}
