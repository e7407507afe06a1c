// Stand-in for the .NET install tool (installutil), the host that runs an assembly's installers.
// Mono's installutil accepts no /key=value options, and Mono's Installer.Install raises no events,
// so this host does the install itself: usage `InstallUtil /key=value ... assembly.dll`. For every
// public [RunInstaller(true)] Installer in the assembly it sets a context holding the options and
// runs OnBeforeInstall, Install and OnAfterInstall, as the install tool does.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.Reflection;

namespace InstallUtil
{
    /// <summary>
    /// The install tool's entry point.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The assembly comes last; on Linux its path may start with '/' like an option.
            string[] options = args.Take(args.Length - 1).ToArray();
            string path = args.LastOrDefault();
            if (path == null)
            {
                Console.Error.WriteLine("usage: InstallUtil /key=value ... assembly.dll");
                return 1;
            }
            foreach (Type type in Assembly.LoadFrom(path).GetExportedTypes())
            {
                RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (run == null || !run.RunInstaller || !typeof(Installer).IsAssignableFrom(type))
                {
                    continue;
                }
                Installer installer = (Installer)Activator.CreateInstance(type);
                installer.Context = new InstallContext();
                foreach (string option in options)
                {
                    int equals = option.IndexOf('=');
                    installer.Context.Parameters[equals < 0 ? option.Substring(1) : option.Substring(1, equals - 1)] =
                        equals < 0 ? "" : option.Substring(equals + 1);
                }
                IDictionary state = new Hashtable();
                Invoke(installer, "OnBeforeInstall", state);
                installer.Install(state);
                Invoke(installer, "OnAfterInstall", state);
                Console.WriteLine("Installed: " + type.FullName);
            }
            return 0;
        }

        private static void Invoke(Installer installer, string name, IDictionary state)
        {
            typeof(Installer).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(installer, new object[] { state });
        }
    }
}
