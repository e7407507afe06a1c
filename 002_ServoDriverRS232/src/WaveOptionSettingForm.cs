/*
 * Lets the user choose the waveform background, grid and four legend colors and stores them in the
 * user settings. On load, each color button's BackColor is filled from User.Default, and the
 * buttons then hold the pending choices. All six color buttons share Color_Click, which writes the
 * picked color into the clicked button. Confirm copies the six BackColors back into User.Default
 * and saves; cancel closes without writing, so the picks are dropped.
 */
using System;
using System.Windows.Forms;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    public partial class WaveOptionSettingForm : DevComponents.DotNetBar.Office2007Form
    {

        public WaveOptionSettingForm()
        {
			 // The captions that the designer set are replaced here with resource strings; this
			 // must come after InitializeComponent, which creates these controls.
			 InitializeComponent();
			 //资源中获取语言文本，以适应语言切换功能
             this.groupPanel2.Text = Resources.WaveOptionSettingForm_ColorSettings;
             this.buttonColorCancel.Text = Resources.ConfirmWriteEEPROMForm_Cancel;
             this.btnSettingColor.Text = Resources.ConfirmWriteEEPROMForm_Sure;
             this.labelX9.Text = Resources.WaveOptionSettingForm_FourthLegCol + ":";
             this.labelX8.Text = Resources.WaveOptionSettingForm_thirdLegCol + ":";
             this.labelX7.Text = Resources.WaveOptionSettingForm_SecondLegCol + ":";
             this.labelX6.Text = Resources.WaveOptionSettingForm_FirstLegCol + ":";
             this.labelX4.Text = Resources.WaveOptionSettingForm_GridLineCol + ":";
             this.labelX3.Text = Resources.WaveOptionSettingForm_BackGroundCol + ":";
             this.Text = Resources.WaveOptionSettingForm_WaveformSetup;
        }

        private void WaveOptionSettingForm_Load(object sender, EventArgs e)
        {
            btnBackground.BackColor = User.Default.WaveformBackground;
            btnForeground.BackColor = User.Default.WaveformForeground;
            LegendColor1.BackColor = User.Default.SeriesLegend1;
            LegendColor2.BackColor = User.Default.SeriesLegend2;
            LegendColor3.BackColor = User.Default.SeriesLegend3;
            LegendColor4.BackColor = User.Default.SeriesLegend4;
        }

        private void btnSettingColor_Click(object sender, EventArgs e)
        {
            // User.Default is changed only here, so the settings change only when the user
            // confirms.
            User.Default.WaveformBackground = btnBackground.BackColor;
            User.Default.WaveformForeground = btnForeground.BackColor;
            User.Default.SeriesLegend1 = LegendColor1.BackColor;
            User.Default.SeriesLegend2 = LegendColor2.BackColor;
            User.Default.SeriesLegend3 = LegendColor3.BackColor;
            User.Default.SeriesLegend4 = LegendColor4.BackColor;
            // Without Save the new colors would last only for this run of the program.
            User.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonColorCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Color_Click(object sender, EventArgs e)
        {
            ColorDialog color = new ColorDialog();
            color.SolidColorOnly = true;
            if (color.ShowDialog() == DialogResult.OK)
            {
                // The cast holds because every control wired to this handler is a plain Button.
                Button btn = (Button)sender;
                btn.BackColor = color.Color;
            }
        }
    }
}
