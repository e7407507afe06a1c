using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// Base of the tests that run the program's classes: the program finds Standard\ and User\ by
    /// appending to AppDomain.BaseDirectory, which in the test host lacks the trailing separator
    /// that it has when the program runs.
    /// </summary>
    public abstract class DriveTest
    {
        static DriveTest()
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            if (!baseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                // Mono keeps the base directory in the domain's own setup object.
                object setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(AppDomain.CurrentDomain, null);
                ((AppDomainSetup)setup).ApplicationBase = baseDirectory + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Connects to the stand-in drive as MainForm does and reads the parameter table.
        /// </summary>
        protected static void Connect()
        {
            Assert.True(USBConnectManager.GetInstance().ConnectionTest(1));
            Assert.True(USBConnectManager.GetInstance().StartConnect(1));
            Kernel.RefreshInstance();
            Assert.True(Kernel.Instance.ParameterManager.SetFactorySetting());
            Assert.True(Kernel.Instance.ParameterManager.LoadFromServoDriver());
        }
    }
}
