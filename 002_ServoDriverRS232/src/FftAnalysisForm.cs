using System;
using System.Drawing;
using System.Windows.Forms;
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
        private PanelEx panelSpectrum;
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
            this.panelSpectrum = new DevComponents.DotNetBar.PanelEx();
            this.btnReceive = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // panelSpectrum
            // 
            this.panelSpectrum.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelSpectrum.BackColor = System.Drawing.Color.White;
            this.panelSpectrum.Location = new System.Drawing.Point(8, 8);
            this.panelSpectrum.Name = "panelSpectrum";
            this.panelSpectrum.Size = new System.Drawing.Size(704, 330);
            this.panelSpectrum.Paint += new System.Windows.Forms.PaintEventHandler(this.panelSpectrum_Paint);
            this.panelSpectrum.Resize += new System.EventHandler(this.panelSpectrum_Resize);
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
            this.Controls.Add(this.panelSpectrum);
            this.Controls.Add(this.btnReceive);
            this.Name = "FftAnalysisForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FftAnalysisForm_FormClosed);
            this.Load += new System.EventHandler(this.FftAnalysisForm_Load);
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
        /// 读取 FFT 数据并重画频谱
        /// </summary>
        private void ReceiveFft()
        {
            if (!Kernel.Instance.FftManagement.Update())
            {
                MessBoxPCRForm.MessageBoxExShow(Resources.TestParameter_DataReadFailed, Resources.CommonNoticeTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.panelSpectrum.Invalidate();
        }

        private void panelSpectrum_Resize(object sender, EventArgs e)
        {
            this.panelSpectrum.Invalidate();
        }

        /// <summary>
        /// 画频谱：第 i 个数据的频率为 i * FreqMax / FftDataLength，横轴从 FreqMin 到 FreqMax，纵轴到范围内的最大值
        /// </summary>
        private void panelSpectrum_Paint(object sender, PaintEventArgs e)
        {
            int[] data = Kernel.Instance.FftManagement.FftData;
            const int length = FftAnalysisManager.FftDataLength;
            const double freqMin = FftAnalysisManager.FreqMin;
            const double freqMax = FftAnalysisManager.FreqMax;
            Rectangle area = new Rectangle(60, 10, this.panelSpectrum.Width - 100, this.panelSpectrum.Height - 40);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            int first = (int)Math.Ceiling(freqMin * length / freqMax);
            int max = 1;
            for (int i = first; i < length; i++)
            {
                max = Math.Max(max, data[i]);
            }
            PointF[] points = new PointF[length - first];
            for (int i = first; i < length; i++)
            {
                double frequency = i * freqMax / length;
                points[i - first] = new PointF((float)(area.Left + (frequency - freqMin) * area.Width / (freqMax - freqMin)),
                                               (float)(area.Bottom - (double)data[i] * area.Height / max));
            }
            e.Graphics.DrawRectangle(Pens.Gray, area);
            e.Graphics.DrawLines(Pens.Blue, points);
            // 横轴刻度 (Hz)，纵轴标出最大值
            for (double frequency = 0; frequency <= freqMax; frequency += 500)
            {
                double tick = Math.Max(frequency, freqMin);
                int x = (int)(area.Left + (tick - freqMin) * area.Width / (freqMax - freqMin));
                e.Graphics.DrawLine(Pens.Gray, x, area.Bottom, x, area.Bottom + 4);
                TextRenderer.DrawText(e.Graphics, tick + " Hz", this.Font, new Point(x - 20, area.Bottom + 6), Color.Black);
            }
            TextRenderer.DrawText(e.Graphics, max.ToString(), this.Font, new Point(4, area.Top), Color.Black);
            TextRenderer.DrawText(e.Graphics, "0", this.Font, new Point(4, area.Bottom - 12), Color.Black);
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
            this.BeginInvoke(action, isConnected);
        }
        #endregion
    }
}
