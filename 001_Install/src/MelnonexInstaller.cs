/*
 * Runs a bundled driver installer once package installation finishes: the constructor hooks the
 * AfterInstall handler, which builds the executable path from the target directory and waits for
 * that process to exit.
 */
using System;
using System.Linq;
using System.Configuration.Install;
using System.ComponentModel;
using System.Diagnostics;

namespace Install
{
    [RunInstaller(true)]
    public class MelnonexInstaller : Installer
    {
        private IContainer components;

        public MelnonexInstaller()
        {
            InitializeComponent();
        }

        private void MelnonexInstaller_AfterInstall(object sender, InstallEventArgs e)
        {
            String targetdir = Context.Parameters["targetdir"];
            if (targetdir.Contains("\\\\"))
            {
                // Drops the last character, so "C:\App\\" becomes "C:\App\" before the Driver
                // subfolder is appended.
                targetdir = targetdir.Substring(0, targetdir.Length - 1);
            }
            targetdir += "Driver\\USBXpressInstaller.exe";
            ProcessStartInfo psi = new ProcessStartInfo(targetdir);
            Process process = Process.Start(psi);
            // Blocks the install step until the driver installer exits.
            process.WaitForExit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.AfterInstall += new InstallEventHandler(this.MelnonexInstaller_AfterInstall);
        }
    }
}
