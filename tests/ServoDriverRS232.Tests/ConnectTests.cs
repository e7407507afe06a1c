/*
 * Connects to and disconnects from the drive through USBConnectManager. Checks the parameter table
 * and servo type read at connect, and the UsbConnectChange event and link state at disconnect.
 * Also checks that testing an absent device fails, and that closing MainForm disconnects and
 * writes the close to the day's system log.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServoDriverRS232;
using ServoDriverRS232.Properties;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// Connect and disconnect through USBConnectManager against the stand-in drive, and the program's exit.
    /// </summary>
    public class ConnectTests : DriveTest
    {
        [Fact]
        public void ConnectReadsTheParameterTable()
        {
            Connect();

            var table = Kernel.Instance.ParameterManager.SystemParameterData.ParameterEntries;
            // After Connect, the table must hold Pr6.07 with the value 270.
            Assert.Contains(table, pe => pe.Assortment == 6 && pe.No == 7 && pe.Value == 270);
            Assert.True(USBConnectManager.GetInstance().ConnectStatus);
            Assert.Equal("0P", LanguageManager.CurrentServoType);
        }

        [Fact]
        public void DisconnectRaisesTheChangeAndClosesTheLink()
        {
            Connect();
            // Starts as null so the assertion below can tell a missing event from a false one,
            // since Assert.False fails on null.
            bool? reported = null;
            USBConnectManager.UsbConnectStatusChangeDelegate handler = connected => reported = connected;
            USBConnectManager.GetInstance().UsbConnectChange += handler;
            try
            {
                USBConnectManager.GetInstance().DisConnect();
            }
            finally
            {
                USBConnectManager.GetInstance().UsbConnectChange -= handler;
            }

            Assert.False(reported);
            Assert.False(USBConnectManager.GetInstance().ConnectStatus);
            Assert.False(USBCommunicate.IsOpen);
        }

        [Fact]
        public void ConnectingToADeviceThatIsNotThereFails()
        {
            USBConnectManager.GetInstance().DisConnect();

            // Device 2 does not answer, so the test fails and leaves no link open.
            Assert.False(USBConnectManager.GetInstance().ConnectionTest(2));
            Assert.False(USBCommunicate.IsOpen);
        }

        [Fact]
        public void ClosingTheProgramDisconnectsAndLogsIt()
        {
            Connect();
            // The log is named for the current day, with yyyyMMdd between System and .Log.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "System" + DateTime.Now.ToString("yyyyMMdd") + ".Log");

            using (var form = new MainForm())
            {
                // A shutdown closes without the confirmation a user's close asks for.
                typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new FormClosingEventArgs(CloseReason.WindowsShutDown, false) });
            }

            Assert.False(USBConnectManager.GetInstance().ConnectStatus);
            // Only the last line is checked, so the close must be the final entry written to the
            // log.
            Assert.EndsWith("MainForm, " + Resources.MainForm_ProgramClose, File.ReadLines(log).Last());
        }
    }
}
