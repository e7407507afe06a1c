/*
 * Drives MonitorManager as MonitorForm does. Update refreshes pulses, internal status and output
 * pins from the drive, and ForcedOutputEnable and ForcedOutputDisable force and release an output.
 */
using System.Linq;
using System.Threading;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The monitor through MonitorManager, as MonitorForm drives it, against the stand-in drive.
    /// </summary>
    public class MonitorTests : DriveTest
    {
        [Fact]
        public void SpeedAndFeedbackPulsesFollowAJog()
        {
            Connect();
            var monitor = new MonitorManager();
            Assert.True(monitor.Update());
            // The feedback pulse count from before the jog is kept, to show that it grows while
            // the motor turns.
            int start = int.Parse(monitor.monitorParameter.ListPulse.Single(p => p.NO == 2).PulseValue);
            TrialRunManager trial = Kernel.Instance.TrialRunManagement;
            try
            {
                TrialRunTests.Jog(trial);
                // The jog is given 300 ms to bring the motor up to speed before the reading.
                Thread.Sleep(300);

                Assert.True(monitor.Update());
                // The stand-in's motor turns with a ripple of 2 rpm.
                Assert.InRange(int.Parse(monitor.monitorParameter.ListInterStatus.Single(s => s.NO == 2).StatusValue), 98, 102);
                Assert.True(int.Parse(monitor.monitorParameter.ListPulse.Single(p => p.NO == 2).PulseValue) > start);
            }
            finally
            {
                // The jog is ended even when an assertion fails, so the motor is not left turning.
                TrialRunTests.EndJog(trial);
            }
        }

        [Fact]
        public void AForcedOutputIsReportedByTheDriveUntilReleased()
        {
            Connect();
            var monitor = new MonitorManager();

            Assert.True(monitor.ForcedOutputEnable(2, true));
            Assert.True(monitor.Update());
            // Forcing output index 2 makes only the third of the six outputs read true.
            Assert.Equal(new[] { false, false, true, false, false, false }, monitor.pinAssignMg.OutputPinEntries.Select(d => d.Value));

            Assert.True(monitor.ForcedOutputDisable());
            Assert.True(monitor.Update());
            Assert.DoesNotContain(monitor.pinAssignMg.OutputPinEntries, d => d.Value);
        }
    }
}
