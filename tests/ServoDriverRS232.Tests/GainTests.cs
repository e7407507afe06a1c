/*
 * Tunes gains against the drive. GainManager reads the gain characters from their parameters, and
 * GainForm's grids are edited so that its Setting button writes gains and notch filters.
 * FftAnalysisManager fetches the spectrum. Tests that change a parameter write a fixed value back
 * in finally, since the drive keeps it for later tests.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// Gain tuning (GainManager, GainForm) and FFT analysis against the stand-in drive.
    /// </summary>
    public class GainTests : DriveTest
    {
        [Fact]
        public void GainManagerReadsTheGainCharacters()
        {
            Connect();
            try
            {
                // Pr6.08 is set to a known value first, so the character read below has a fixed
                // setting to compare against.
                Assert.True(new ParameterEntry { Assortment = 6, No = 8, Value = 250 }.SendValue());
                GainManager gainManager = new GainManager();

                Assert.True(gainManager.ReadGainCharacter());
                var characters = gainManager.GainMetaData.ListGainCharacter;
                // The four characters come back in this order.
                Assert.Equal(new[] { "Pr0.04", "Pr6.07", "Pr6.08", "Pr6.09" }, characters.Select(gain => gain.LoadCharacter));
                GainCharacter character = characters.Single(gain => gain.Assortment == 6 && gain.No == 8);
                Assert.Equal(250, character.SettingValue);
                // Pr6.08's suggested value comes in tenths.
                Assert.Equal((25.0).ToString(), character.PushValue);
            }
            finally
            {
                new ParameterEntry { Assortment = 6, No = 8, Value = 210 }.SendValue();
            }
        }

        [Fact]
        public void GainFormWritesAChangedGainAndReadsItBack()
        {
            Connect();
            GainForm form = new GainForm();
            try
            {
                form.Show();
                // Controls are looked up by name in the form's top-level Controls collection, and
                // the row is found by its colName text.
                DataGridView grid = (DataGridView)form.Controls["dgvGain"];
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colName"].Value == "Pr6.08");
                // The value is entered as text, as a user's edit would leave it.
                row.Cells["colSetting"].Value = "230";
                ((Button)form.Controls["btnSetting"]).PerformClick();

                ParameterEntry read = new ParameterEntry { Assortment = 6, No = 8 };
                Assert.True(read.ReceiveValue());
                Assert.Equal(230, read.Value);
            }
            finally
            {
                form.Close();
                new ParameterEntry { Assortment = 6, No = 8, Value = 210 }.SendValue();
            }
        }

        [Fact]
        public void GainFormWritesAChangedNotchFilter()
        {
            Connect();
            GainForm form = new GainForm();
            try
            {
                form.Show();
                DataGridView grid = (DataGridView)form.Controls["dgvFilter"];
                // Row 2, counted from zero, is the third filter in the grid.
                grid.Rows[2].Cells["colWidth"].Value = "1300";
                grid.Rows[2].Cells["colDepth"].Value = "1100";
                ((Button)form.Controls["btnSetting"]).PerformClick();

                // Filter 3 is Pr2.07 (mode), Pr2.08 (high) and Pr2.09 (low).
                ParameterEntry high = new ParameterEntry { Assortment = 2, No = 8 };
                ParameterEntry low = new ParameterEntry { Assortment = 2, No = 9 };
                Assert.True(high.ReceiveValue() && low.ReceiveValue());
                Assert.Equal(new[] { 1300, 1100 }, new[] { high.Value, low.Value });
                // The grid must still show the entered width after the write.
                Assert.Equal("1300", Convert.ToString(grid.Rows[2].Cells["colWidth"].Value));
            }
            finally
            {
                form.Close();
                new ParameterEntry { Assortment = 2, No = 8, Value = 5000 }.SendValue();
                new ParameterEntry { Assortment = 2, No = 9, Value = 5000 }.SendValue();
            }
        }

        [Fact]
        public void FftAnalysisManagerUpdateFillsFftData()
        {
            Connect();
            FftAnalysisManager fft = Kernel.Instance.FftManagement;

            Assert.True(fft.Update());
            // Assert.All fails on the first bin that is zero or negative.
            Assert.All(fft.FftData, value => Assert.True(value > 0));
            // The stand-in's machine resonates at 1200 Hz: the largest value above 500 Hz is there.
            int from = 500 * FftAnalysisManager.FftDataLength / FftAnalysisManager.FreqMax;
            // Array.IndexOf returns the first index that holds the maximum, and that index is
            // mapped back to hertz by the inverse scaling.
            int peak = Array.IndexOf(fft.FftData, fft.FftData.Skip(from).Max());
            Assert.InRange(peak * FftAnalysisManager.FreqMax / FftAnalysisManager.FftDataLength, 1150, 1250);
        }
    }
}
