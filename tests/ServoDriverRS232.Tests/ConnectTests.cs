using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    public class ConnectTests : DriveTest
    {
        [Fact]
        public void ConnectReadsTheParameterTable()
        {
            Assert.True(USBConnectManager.GetInstance().ConnectionTest(1));
            Assert.True(USBConnectManager.GetInstance().StartConnect(1));
            Kernel.RefreshInstance();
            Assert.True(Kernel.Instance.ParameterManager.SetFactorySetting());
            Assert.True(Kernel.Instance.ParameterManager.LoadFromServoDriver());
        }
    }
}
