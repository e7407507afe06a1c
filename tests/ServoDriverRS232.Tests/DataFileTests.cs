using System.IO;
using System.Linq;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The program's readers load the shipped Standard workbooks.
    /// </summary>
    public class DataFileTests : DriveTest
    {
        [Fact]
        public void EveryReaderLoadsItsWorkbook()
        {
            var factory = new FactorySettingReader();
            Assert.Contains(factory.ParameterEntries, pe => pe.Assortment == 0 && pe.No == 1 && pe.InputType == ParameterInputType.COMBO);
            Assert.Contains(factory.ParameterCategories, c => c.Index == 6);

            Assert.Equal("Normal", new WarningRecordDatabase().Database.Single(w => w.Index == 0).Name);

            AlarmDetailsDatabase.Initialize("AlarmDetailsDatabase.alarm");
            Assert.Contains(AlarmDetailsDatabase.Database, a => a.Major == 13 && a.Minor == 1);

            Assert.Contains(FactoryWaveform.Instance.FactoryCollection, w => w.Name == "实际速度(rpm)");
            Assert.NotEmpty(FactoryWaveform.Instance.SlopeSelection);

            var monitor = new MonitorParameter();
            Assert.Equal(2, monitor.ListErrorStatus.Count);
            Assert.NotEmpty(monitor.ListLogicalInput);

            var gain = new LoadGainMetaData();
            Assert.Contains(gain.ListGainCharacter, g => g.Assortment == 6 && g.No == 7);
            Assert.NotEmpty(gain.ListBaseParamSetting);

            var motor = new MotorFormatManager();
            Assert.Equal(16, motor.DriverSnLength);
            Assert.NotEmpty(motor.MotorPrList);

            Assert.NotEmpty(TestRunSettingReader.GetInstance().StepProjectDataItems);
        }

        [Fact]
        public void AWarningRowWithAnEmptyCellIsRefused()
        {
            string variant = Path.Combine(StartupSettings.Standard, "WarningExplanation_M2.xlsx");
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
