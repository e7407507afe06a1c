/*
 * Checks that building WarningRecordDatabase throws CustomException when the M2 warning workbook
 * has a row with an empty cell.
 */
using System.IO;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The program's readers refuse a malformed Standard workbook.
    /// </summary>
    public class DataFileTests : DriveTest
    {
        [Fact]
        public void AWarningRowWithAnEmptyCellIsRefused()
        {
            string variant = Path.Combine(StartupSettings.Standard, "WarningExplanation_M2.xlsx");
            // A malformed workbook is copied under the M2 name, and the servo type is switched to
            // M2 while the database is built. Both changes are undone in finally.
            File.Copy(Path.Combine(StartupSettings.Standard, "..", "Data", "WarningMissingCell.xlsx"), variant, true);
            string type = LanguageManager.CurrentServoType;
            LanguageManager.CurrentServoType = "M2";
            try
            {
                Assert.Throws<CustomException>(() => new WarningRecordDatabase());
            }
            finally
            {
                LanguageManager.CurrentServoType = type;
                File.Delete(variant);
            }
        }
    }
}
