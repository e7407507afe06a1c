using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using ServoDriverRS232;
using ServoDriverRS232.Properties;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The language choice LanguageForm writes to melnonex.ini and the program reads at its next start,
    /// and the manual Help opens for the language.
    /// </summary>
    public class LanguageTests : DriveTest
    {
        private static readonly string Ini = Path.Combine(Environment.CurrentDirectory, "melnonex.ini");

        /// <summary>
        /// The running program reads its language once; it is read here before any test writes the
        /// file, so that other tests' background work never picks up a language written here.
        /// </summary>
        static LanguageTests()
        {
            Assert.NotEmpty(LanguageManager.CurrentLanguage);
        }

        /// <summary>
        /// Each language LanguageForm offers is read back and, applied as Program.Main applies it,
        /// gives the captions in its own texts.
        /// </summary>
        [Fact]
        public void TheChosenLanguageIsReadBackAfterARestart()
        {
            string saved = File.Exists(Ini) ? File.ReadAllText(Ini) : null;
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                HashSet<string> captions = new HashSet<string>();
                foreach (string lang in new[] { "zh-CN", "zh-Hant", "en-US" })
                {
                    Assert.True(LanguageManager.WriteLanguage(lang));
                    Assert.Equal(lang, LanguageManager.ReadLanguage());
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(LanguageManager.ReadLanguage());
                    captions.Add(Resources.MainForm_Parameter);
                }
                Assert.Equal(3, captions.Count);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                Restore(saved);
            }
        }

        [Fact]
        public void WithoutAnIniTheProgramStartsInChinese()
        {
            string saved = File.Exists(Ini) ? File.ReadAllText(Ini) : null;
            try
            {
                File.Delete(Ini);
                Assert.Equal("zh-CN", LanguageManager.ReadLanguage());
            }
            finally
            {
                Restore(saved);
            }
        }

        [Fact]
        public void HelpHandsTheManualOfTheLanguageToXdgOpen()
        {
            string folder = Path.Combine(Path.GetTempPath(), "help-" + Guid.NewGuid().ToString("N"));
            string opened = Path.Combine(folder, "opened");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(folder, "xdg-open") + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
            try
            {
                using (var form = new MainForm())
                {
                    typeof(MainForm).GetMethod("buttonHelp_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                }

                // The tests run in the program's default language, Chinese.
                Assert.True(SpinWait.SpinUntil(() => File.Exists(opened) && new FileInfo(opened).Length > 0, 5000));
                Assert.Equal(Path.Combine(StartupSettings.Help, "melnoNex操作手册.pdf"), File.ReadAllText(opened).TrimEnd());
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(folder, true);
            }
        }

        private static void Restore(string saved)
        {
            if (saved == null)
            {
                File.Delete(Ini);
            }
            else
            {
                File.WriteAllText(Ini, saved);
            }
        }
    }
}
