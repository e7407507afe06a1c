using System.Linq;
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
        public void UpdateShowsThePinsWithTheSignalsAssignedToThem()
        {
            Connect();
            SetPinParameter(0, 0x030303);   // SI1: SRV-ON in every mode
            SetPinParameter(11, 0x020202);  // SO2: S-RDY in every mode

            var monitor = new MonitorManager();

            Assert.True(monitor.Update());
            Assert.Equal(10, monitor.pinAssignMg.InputPinEntries.Count);
            Assert.Equal("SRV-ON", monitor.pinAssignMg.InputPinEntries[0].PinName);
            Assert.Equal("伺服启动", monitor.pinAssignMg.InputPinEntries[0].InputSignalName);
            Assert.Equal("S-RDY", monitor.pinAssignMg.OutputPinEntries[1].PinName);
        }

        [Fact]
        public void AForcedOutputIsReportedByTheDriveUntilReleased()
        {
            Connect();
            var monitor = new MonitorManager();

            Assert.True(monitor.ForcedOutputEnable(2, true));
            Assert.True(monitor.Update());
            Assert.Equal(new[] { false, false, true, false, false, false }, monitor.pinAssignMg.OutputPinEntries.Select(d => d.Value));

            Assert.True(monitor.ForcedOutputDisable());
            Assert.True(monitor.Update());
            Assert.DoesNotContain(monitor.pinAssignMg.OutputPinEntries, d => d.Value);
        }

        /// <summary>
        /// Writes a pin-assignment parameter Pr4.no straight to the drive.
        /// </summary>
        internal static void SetPinParameter(int no, int value)
        {
            var parameter = new ParameterEntry { Assortment = 4, No = no, Value = value };
            Assert.True(parameter.SendValue());
        }
    }
}
