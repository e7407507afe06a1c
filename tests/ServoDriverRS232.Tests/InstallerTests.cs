using System;
using System.Collections;
using System.IO;
using Install;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The installer's after-install step against the stand-in USBXpress driver installer.
    /// </summary>
    public class InstallerTests
    {
        /// <summary>
        /// Runs the install as Mono's install tool does: it raises the events itself, because Mono's
        /// Installer.Install does not.
        /// </summary>
        private class InstallHost : MelnonexInstaller
        {
            public void RunInstall(IDictionary state)
            {
                this.OnBeforeInstall(state);
                this.Install(state);
                this.OnAfterInstall(state);
            }
        }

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
            InstallHost installer = new InstallHost();
            installer.Context = new System.Configuration.Install.InstallContext();
            installer.Context.Parameters["targetdir"] = folder + ending;

            installer.RunInstall(new Hashtable());

            // The stand-in writes its record just before it exits.
            Assert.True(File.Exists(Path.Combine(folder, "Driver", "USBXpressInstaller.log")));
            Directory.Delete(folder, true);
        }
    }
}
