using System;
using System.IO;
using ServoDriverRS232;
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

        [Fact]
        public void TheChosenLanguageIsReadBackAfterARestart()
        {
            string saved = File.Exists(Ini) ? File.ReadAllText(Ini) : null;
            try
            {
                Assert.True(LanguageManager.WriteLanguage("en-US"));
                Assert.Equal("en-US", LanguageManager.ReadLanguage());
            }
            finally
            {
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
