/*
 * Writes Pr8.15 to the drive through ParameterEntry.SendValue and reads it back into a fresh
 * entry, to check that the value round-trips.
 */
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// DataBlock exchanges through USBCommunicate and the stand-in drive.
    /// </summary>
    public class DriveLinkTests : DriveTest
    {
        [Fact]
        public void AParameterWrittenIsReadBack()
        {
            Connect();
            var written = new ParameterEntry { Assortment = 8, No = 15, Value = 123 };
            Assert.True(written.SendValue());

            // No Value is set here, so 123 can only come from the drive.
            var read = new ParameterEntry { Assortment = 8, No = 15 };
            Assert.True(read.ReceiveValue());
            Assert.Equal(123, read.Value);
        }
    }
}
