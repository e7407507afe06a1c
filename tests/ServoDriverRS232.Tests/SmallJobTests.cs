using System.Threading;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// Registration, axis address, encoder zero and analog adjustment against the stand-in drive.
    /// </summary>
    public class SmallJobTests : DriveTest
    {
        [Fact]
        public void RegistrationInfoShowsTheSerialNumberAndTheRemainingTime()
        {
            Connect();

            Assert.True(Kernel.Instance.RegisrerManagement.GetDriverRegInfo());
            Assert.StartsWith("WSDV-", Kernel.Instance.RegisrerManagement.DriverSn);
            Assert.Equal(720, Kernel.Instance.RegisrerManagement.LeftTime);
        }

        [Fact]
        public void AWellFormedCodeIsRefusedByTheDrive()
        {
            Connect();

            byte[] code = { 1, 2, 10, 11, 3, 4, 12, 13, 5, 6, 14, 15, 7, 8, 9, 0 };
            Assert.False(Kernel.Instance.RegisrerManagement.Register(code));
        }

        [Fact]
        public void AxisAddressIsWrittenAndReadBack()
        {
            Connect();
            int before = AxisAddressManager.ReadAxisAddress();
            try
            {
                Assert.True(AxisAddressManager.SetAxisAddress(before == 23 ? 24 : 23));
                Assert.Equal(before == 23 ? 24 : 23, AxisAddressManager.ReadAxisAddress());
            }
            finally
            {
                AxisAddressManager.SetAxisAddress(before);
            }
        }

        [Fact]
        public void EncoderZeroReportsSuccess()
        {
            Connect();

            // As MainForm.btnEncoderZero_Click: the request, 50 ms, then the status.
            Assert.True(Kernel.Instance.InstallManagement.RequestClearEncoder());
            Thread.Sleep(50);
            Assert.True(Kernel.Instance.InstallManagement.GetClearStatus());
        }

        [Fact]
        public void AnalogInputsAreReadAndAChannelIsAdjusted()
        {
            Connect();

            // As SimuInputForm: the voltages in 0.01 V, then the zero-drift adjustment of channel 2.
            var voltage = new ReadSimuInputVoltageDataBlock();
            Assert.True(voltage.Update());
            Assert.Equal(500, voltage.SimuInputValue1);
            Assert.Equal(500, voltage.SimuInputValue2);
            var adjust = new AnalogAdujustDataBlock { SerialNumber = 2 };
            Assert.True(adjust.Update());
            Assert.Equal(1, adjust.Status);
        }
    }
}
