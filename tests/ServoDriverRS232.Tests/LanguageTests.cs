using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using ServoDriverRS232;
using ServoDriverRS232.Properties;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The language choice LanguageForm writes to melnonex.ini and the program reads at its next start.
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
