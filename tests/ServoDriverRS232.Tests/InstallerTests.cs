using System;
using System.IO;
using Install;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The installer's after-install step, run by the install tool stand-in against the stand-in
    /// USBXpress driver installer.
    /// </summary>
    public class InstallerTests
    {
        /// <summary>
        /// A target folder holding Driver/USBXpressInstaller.exe, the stand-in built beside the tests.
        /// </summary>
        private static string TargetFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "install-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Driver"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "USBXpressInstaller.exe"),
                Path.Combine(folder, "Driver", "USBXpressInstaller.exe"));
            return folder;
        }

        [Theory]
        [InlineData("/")]
        [InlineData("\\\\")]
        public void AfterInstallRunsTheDriverInstallerAndWaitsForIt(string ending)
        {
            string folder = TargetFolder();
            InstallUtil.Program.Main(new[] { "/targetdir=" + folder + ending, typeof(MelnonexInstaller).Assembly.Location });

            // The stand-in writes its record just before it exits.
            Assert.True(File.Exists(Path.Combine(folder, "Driver", "USBXpressInstaller.log")));
            Directory.Delete(folder, true);
        }
    }
}
