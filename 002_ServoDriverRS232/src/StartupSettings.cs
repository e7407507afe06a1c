/*
 * Supplies the program's folder paths, all but WorkingDirectory built by appending a folder name
 * to the application's base directory. User and M2FilePath create their folder on any read that
 * finds it missing, while Standard and Help only return the path.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace ServoDriverRS232
{
    public static class StartupSettings
    {
        private static string workingDirectory = string.Empty;
        public static string WorkingDirectory
        {
            get
            {
                return StartupSettings.workingDirectory;
            }
            // The field is assigned before the folder is created, so an empty or invalid path
            // still replaces the stored value even when CreateDirectory throws.
            set
            {
                StartupSettings.workingDirectory = value;
                if (!Directory.Exists(StartupSettings.workingDirectory))
                {
                    Directory.CreateDirectory(StartupSettings.workingDirectory);
                }
            }
        }

        private static string standard = string.Empty;
        public static string Standard
        {
            get
            {
                // Plain concatenation, so it relies on BaseDirectory ending with a directory
                // separator.
                return AppDomain.CurrentDomain.BaseDirectory + "Standard";
            }
        }

        public static string Help
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory + "Help";
            }
        }

        public static string User
        {
            get
            {
                string dirPath = AppDomain.CurrentDomain.BaseDirectory + "User";
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                return dirPath;
            }
        }

        public static string M2FilePath
        {
            get
            {
                string fileDir = AppDomain.CurrentDomain.BaseDirectory + "M2File";
                if (!Directory.Exists(fileDir))
                {
                    Directory.CreateDirectory(fileDir);
                }
                return fileDir;
            }
        }
    }
}
