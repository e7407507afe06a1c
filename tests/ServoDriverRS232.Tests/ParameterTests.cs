/*
 * These tests drive parameter handling end to end through the shared
 * Kernel.Instance.ParameterManager and ParameterContrast. Each test connects in the constructor,
 * edits entries, sends or saves them, then reloads them from the drive or a temp file. It then
 * checks the values, the source flags and the comparison rows. The manager is a singleton shared
 * by every test, so Dispose writes the drive defaults back and deletes the temp file. Entry finds
 * one parameter by assortment and number; LINQ Single throws if it is missing or duplicated.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ServoDriverRS232;
using ServoDriverRS232.Properties;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The parameter jobs through ParameterManager and ParameterContrast against the stand-in drive;
    /// each test puts the drive back to its defaults.
    /// </summary>
    public class ParameterTests : DriveTest, IDisposable
    {
        /// <summary>
        /// Path.GetTempFileName creates an empty file on disk, and xUnit builds a new instance per
        /// test, so each test saves into its own file.
        /// </summary>
        private readonly string file = Path.GetTempFileName();

        public ParameterTests()
        {
            Connect();
        }

        public void Dispose()
        {
            // Puts the drive back to its defaults so a value written by one test, such as 999 at
            // 6-7, is not read back by the next.
            Kernel.Instance.ParameterManager.SetDefaultValue(false);
            File.Delete(this.file);
        }

        private static ParameterManager Manager
        {
            get { return Kernel.Instance.ParameterManager; }
        }

        private static ParameterEntry Entry(int assortment, int no)
        {
            return Manager.SystemParameterData.ParameterEntries.Single(pe => pe.Assortment == assortment && pe.No == no);
        }

        [Fact]
        public void LoadingFromTheDriveShowsItsValuesWithoutTheInternalGroup()
        {
            // Writes 600 straight to the drive through the entry, bypassing the manager, so only a
            // real read can bring it into the manager's list.
            Assert.True(new ParameterEntry { Assortment = 6, No = 9, Value = 600 }.SendValue());

            Assert.True(Manager.LoadFromServoDriver());

            Assert.Equal(ParameterFromSource.ServoDriver, Manager.ParameterFromSource);
            Assert.Equal(600, Entry(6, 9).Value);
            // Assortment 11 is absent after a drive load, yet it appears in UserDriverParameters
            // after a file load below.
            Assert.DoesNotContain(Manager.SystemParameterData.ParameterEntries, pe => pe.Assortment == 11);
        }

        [Fact]
        public void EditedValuesSentTogetherAreReadBack()
        {
            Entry(6, 8).Value = 300;
            Entry(6, 9).Value = 500;

            Assert.True(Manager.Send());
            Assert.True(Manager.LoadFromServoDriver());

            Assert.Equal(300, Entry(6, 8).Value);
            Assert.Equal(500, Entry(6, 9).Value);
        }

        [Fact]
        public void FewerParametersThanABatchAreWrittenAndReadInOnePaddedBatch()
        {
            ParameterEntry[] few = { Entry(6, 7), Entry(6, 9) };
            few[0].Value = 300;
            few[1].Value = 500;
            Assert.True(ParameterCommunication.SendAllParameterValue(few));

            foreach (ParameterEntry pe in few)
            {
                // Zeroes value, default and maximum first, so each receive is proven to fill its
                // own field rather than leaving the old value.
                pe.Value = pe.DefValue = pe.Max = 0;
            }
            Assert.True(ParameterCommunication.ReceiveAllParameterValue(few));
            Assert.True(ParameterCommunication.ReceiveAllParameterDefValue(few));
            Assert.True(ParameterCommunication.ReceiveAllParameterRangeAndAttr(few));

            // 270 and 480 are the drive defaults for 6-7 and 6-9; 270 matches the reset check and
            // 480 matches the file value in the comparison test.
            Assert.Equal(new[] { 300, 500, 270, 480 }, new[] { few[0].Value, few[1].Value, few[0].DefValue, few[1].DefValue });
            Assert.All(few, pe => Assert.True(pe.Max > 0));
        }

        [Fact]
        public void ASavedPmFileLoadsBackAndMaySendAtOnce()
        {
            Entry(6, 9).Value = 777;
            // The temp path is a file, not a directory, so a child path under it cannot be
            // written, and Save must return false rather than throw.
            Assert.False(Manager.Save(Path.Combine(this.file, "missing.pm")));
            Assert.True(Manager.Save(this.file));

            // Reverts to factory values first, so 777 can only come back from the file.
            Manager.LoadFromFactorySetting();
            Assert.True(Manager.LoadFromFile(this.file));

            Assert.Equal(ParameterFromSource.FileSetting, Manager.ParameterFromSource);
            // FormFileSign is 0 for a complete, in-range file, 1 when a parameter is missing and 2
            // when a value is out of range, as the later tests show.
            Assert.Equal(0, Manager.FormFileSign);
            Assert.Equal(777, Entry(6, 9).Value);
            Assert.Contains(Kernel.Instance.UserDriverParameterMessage.UserDriverParameters, pe => pe.Assortment == 11);
        }

        [Fact]
        public void ComparingUserParametersWithAFileListsOnlyTheChangedRow()
        {
            // The file is saved before the edit, so it holds 6-9 at 480. After setting 500, that
            // is the only differing row: ValueOld 500 from the user, ValueNew 480 from the file.
            Manager.Save(this.file);
            Entry(6, 9).Value = 500;
            ParameterContrast contrast = Kernel.Instance.ParameterContrast;

            Assert.True(contrast.LoadFromUser(contrast.ParameterGroupsOne));
            Assert.True(contrast.LoadFromFile(this.file, contrast.ParameterGroupsTwo));
            Assert.True(contrast.ParameterContraster());

            var row = new ParameterData();
            row.SetParameterData(contrast.ContrastResults.Single());
            Assert.Equal(new[] { 6, 9, 500, 480 }, new[] { row.Assortment, row.No, row.ValueOld, row.ValueNew });
        }

        /// <summary>
        /// The compare options as ParameterForm reopens them after Back, with group two taken from a
        /// file, then closed by the close box.
        /// </summary>
        [Fact]
        public void ReopenedCompareOptionsShowTheStoredFileAndForgetAnEarlierResult()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            // Fixes the UI culture so the resource prefix built here is the same text the form
            // strips to show the bare path; the old culture is restored in finally.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            try
            {
                Kernel.Instance.ParameterContrast.SelectOptionTwo = Resources.CustomerGainForm_ContrastOptionForm_FileParas + this.file;
                ContrastOptionForm.Allow = true;
                using (var form = new ContrastOptionForm() { selectOne = 1, selectTwo = 3 })
                {
                    // OnLoad is protected, so reflection runs the form's load logic without
                    // showing the window.
                    typeof(Form).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { EventArgs.Empty });
                    var path = (Control)typeof(ContrastOptionForm).GetField("txtGroupTwoOpenFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Equal(this.file, path.Text);
                    form.Close();
                }
                // Closing the form clears the static Allow flag set above.
                Assert.False(ContrastOptionForm.Allow);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void ConversionAddsAParameterTheFileLacksWithItsDefault()
        {
            Entry(6, 9).Value = 500;
            // Removing 0-4 before saving leaves the file without it, which sets FormFileSign to 1.
            Manager.SystemParameterData.ParameterEntries.Remove(Entry(0, 4));
            Manager.Save(this.file);
            Manager.LoadFromFactorySetting();
            Assert.True(Manager.LoadFromFile(this.file));
            Assert.Equal(1, Manager.FormFileSign);

            // Conversion fills 0-4 with its default 250, keeps the file's 500 for 6-9 and records
            // 0-4 in ParameterVersionValue.
            Assert.True(Manager.VersionConversion(true));

            Assert.Equal(250, Entry(0, 4).Value);
            Assert.Equal(500, Entry(6, 9).Value);
            Assert.Contains(Manager.ParameterVersionValue, pe => pe.Assortment == 0 && pe.No == 4);
        }

        [Fact]
        public void FactoryResetRestoresTheDefaults()
        {
            Entry(6, 7).Value = 999;
            Assert.True(Manager.Send());

            byte error;
            // The error byte is returned by the reset call but is not checked here.
            Assert.True(Manager.SetDefaultValue(true, out error));
            Assert.True(Manager.LoadFromServoDriver());

            Assert.Equal(270, Entry(6, 7).Value);
        }

        [Fact]
        public void AFileValueOutOfRangeIsFlaggedSoItIsNotSent()
        {
            // 25000 lies outside the range for 6-9, so the load flags the file with 2 instead of
            // sending it.
            Entry(6, 9).Value = 25000;
            Manager.Save(this.file);

            Manager.LoadFromFactorySetting();
            Assert.True(Manager.LoadFromFile(this.file));

            Assert.Equal(2, Manager.FormFileSign);
        }
    }
}
