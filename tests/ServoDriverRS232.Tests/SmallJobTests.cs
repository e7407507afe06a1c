/*
 * Tests a handful of small drive jobs: registration, axis address, encoder zero, analog
 * compensation and the about box. Each test first calls Connect, then works through the
 * Kernel.Instance managers or opens a form and reads its private controls by field name through
 * Field. Tests that change the drive undo the change in a finally block (the axis address is
 * written back, the jog is ended) so the tests that follow start from the same drive state. The
 * compensation test has to close a modal message box, so a WinForms timer closes it and keeps its
 * text for the assert.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ServoDriverRS232;
using ServoDriverRS232.Properties;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// Registration, axis address, encoder zero, analog compensation and about against the stand-in drive.
    /// </summary>
    public class SmallJobTests : DriveTest
    {
        [Fact]
        public void RegistrationInfoShowsTheSerialNumberAndTheRemainingTime()
        {
            Connect();

            // The serial number and remaining time are checked only after GetDriverRegInfo has
            // returned true.
            Assert.True(Kernel.Instance.RegisrerManagement.GetDriverRegInfo());
            Assert.StartsWith("WSDV-", Kernel.Instance.RegisrerManagement.DriverSn);
            Assert.Equal(720, Kernel.Instance.RegisrerManagement.LeftTime);
        }

        [Fact]
        public void AWellFormedCodeIsRefusedByTheDrive()
        {
            Connect();

            // Sixteen values, each from 0 to 15 and none repeated; Register is expected to answer
            // false for them.
            byte[] code = { 1, 2, 10, 11, 3, 4, 12, 13, 5, 6, 14, 15, 7, 8, 9, 0 };
            Assert.False(Kernel.Instance.RegisrerManagement.Register(code));
        }

        [Fact]
        public void AxisAddressIsWrittenAndReadBack()
        {
            Connect();
            // The address is read first so that the finally block can write it back for later
            // tests.
            int before = AxisAddressManager.ReadAxisAddress();
            try
            {
                // Writes 24 when the address is already 23, so the write always changes the value
                // and the read-back cannot pass on the old one; for example, before 5 writes 23.
                Assert.True(AxisAddressManager.SetAxisAddress(before == 23 ? 24 : 23));
                Assert.Equal(before == 23 ? 24 : 23, AxisAddressManager.ReadAxisAddress());
            }
            finally
            {
                // This runs even when an assert above fails, and its result is not checked.
                AxisAddressManager.SetAxisAddress(before);
            }
        }

        [Fact]
        public void EncoderZeroClearsThePositionTheMotorMovedTo()
        {
            Connect();
            TrialRunManager trial = Kernel.Instance.TrialRunManagement;
            try
            {
                // Jog leaves the motor jogging, so stopping it after 100 ms leaves a non-zero
                // position to clear.
                TrialRunTests.Jog(trial);
                Thread.Sleep(100);
                Assert.True(trial.ExcuteTrialCmd(TrialRunCommand.Stop));
                Assert.True(trial.ReadRunState());
                Assert.NotEqual(0, trial.CurrentPulseValue);

                // As MainForm.btnEncoderZero_Click: the request, 50 ms, then the status.
                Assert.True(Kernel.Instance.InstallManagement.RequestClearEncoder());
                Thread.Sleep(50);
                Assert.True(Kernel.Instance.InstallManagement.GetClearStatus());
                // The run state is read again so that the zero check sees the position after the
                // clear.
                Assert.True(trial.ReadRunState());
                Assert.Equal(0, trial.CurrentPulseValue);
            }
            finally
            {
                // EndJog disables the servo and closes the trial run even after a failed assert.
                TrialRunTests.EndJog(trial);
            }
        }

        [Fact]
        public void CompensationShowsTheInputVoltagesAndReportsTheAdjustment()
        {
            Connect();
            string notice = null;
            // PerformClick blocks while the modal box it opens runs its own message loop, so the
            // closing has to come from timer ticks inside that loop.
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                // A tick that finds no modal form does nothing, so the timer keeps polling every
                // 100 ms until it is disposed.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (box != null)
                {
                    // Mono's message box keeps its text in msgbox_text.
                    notice = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            var form = new SimuInputForm();
            try
            {
                form.Show();
                // The stand-in's inputs read 500 in 0.01 V.
                Assert.Equal("5.00 V", Field(form, "lblVoltage1").Text);

                // The timer starts only just before the click, so its ticks find the box that the
                // click opens.
                closer.Start();
                ((Button)Field(form, "btnAdjust2")).PerformClick();
            }
            finally
            {
                closer.Dispose();
                form.Close();
            }
            // notice stays null if no box appeared, and this assert then fails.
            Assert.Equal(Resources.WaveForm_Notice_SetParameterSuccess, notice);
        }

        [Fact]
        public void AboutShowsTheDriveNameAndFirmwareVersions()
        {
            Connect();
            Assert.Equal(new[] { "WSDV2R820PAA", "DSP 1.67.1  FPGA 2.27.0" }, AboutValues());

            // After a disconnect, both about fields show four dashes.
            USBConnectManager.GetInstance().DisConnect();
            Assert.Equal(new[] { "----", "----" }, AboutValues());
        }

        /// <summary>
        /// The drive name and firmware shown by AboutForm once loaded.
        /// </summary>
        private static string[] AboutValues()
        {
            // Show loads the form, which fills the labels; the using block disposes the form once
            // both values have been read.
            using (var form = new AboutForm())
            {
                form.Show();
                return new[] { Field(form, "lblDriveModelValue").Text, Field(form, "lblFirmwareValue").Text };
            }
        }

        private static Control Field(Form form, string name)
        {
            // GetField returns null for an unknown name, so a misspelled control name fails here
            // with a NullReferenceException.
            return (Control)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
