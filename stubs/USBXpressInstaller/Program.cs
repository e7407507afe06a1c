// Stand-in for the USBXpress driver installer (Driver\USBXpressInstaller.exe) that the installer step
// starts and waits for. It installs nothing: it takes a moment, as an installer does, then records
// that it ran in USBXpressInstaller.log beside itself and exits with 0.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace USBXpressInstaller
{
    /// <summary>
    /// The driver installer's entry point.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Thread.Sleep(500);
            // Started by a path written with backslashes, Mono reports that path as the location.
            string location = Assembly.GetExecutingAssembly().Location.Replace('\\', Path.DirectorySeparatorChar);
            string log = Path.Combine(Path.GetDirectoryName(location), "USBXpressInstaller.log");
            File.AppendAllText(log, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " USBXpress driver installer ran" + Environment.NewLine);
            return 0;
        }
    }
}
