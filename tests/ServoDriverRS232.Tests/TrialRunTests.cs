/*
 * Drives a trial run through TrialRunManager in the order TestRunForm uses it: open the trial run,
 * set the speed, enable the servo, jog, stop, then disable the servo and close the trial run. Jog
 * and EndJog hold the start and the end of that sequence and are shared with SmallJobTests. The
 * second test edits the form's grid and calls its private CellEndEdit handler through reflection.
 */
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// Trial run through TrialRunManager against the stand-in drive, as TestRunForm drives it.
    /// </summary>
    public class TrialRunTests : DriveTest
    {
        [Fact]
        public void AJogMovesTheMotorAndTheRangeFollowsIt()
        {
            Connect();
            TrialRunManager trial = Kernel.Instance.TrialRunManagement;
            try
            {
                // These three steps are the same as the first three in Jog.
                Assert.True(trial.ExcuteOperateCmd(OperateCommand.OpenTestRunForm));
                Assert.True(trial.SetupRunParameter((int)TrialRunParameter.SpeedInRange, 100));
                Assert.True(trial.ExcuteTrialCmd(TrialRunCommand.OpenServo));
                Assert.True(trial.ReadRunState());
                // The start position is taken after a fresh ReadRunState, before the motor moves.
                int start = trial.CurrentPulseValue;

                Assert.True(trial.ExcuteTrialCmd(TrialRunCommand.JogPositive));
                // 300 ms gives the positive jog time to move the position past start.
                Thread.Sleep(300);
                Assert.True(trial.ReadRunState());
                Assert.True(trial.Moving);
                Assert.True(trial.CurrentPulseValue > start);

                Assert.True(trial.ExcuteTrialCmd(TrialRunCommand.Stop));
                Assert.True(trial.ReadRunState());
                Assert.False(trial.Moving);
                // A positive jog only raises the position, so the range keeps start as its minimum
                // and only the maximum grows.
                Assert.Equal(start, trial.MinPulseValue);
                Assert.True(trial.MaxPulseValue > start);
            }
            finally
            {
                EndJog(trial);
            }
        }

        [Fact]
        public void TestRunFormSetsFunction1ToTwiceTheJogSpeed()
        {
            Connect();
            TestRunForm form = new TestRunForm();
            try
            {
                form.Show();
                DataGridView grid = (DataGridView)typeof(TestRunForm).GetField("dgvPrjData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                grid.Rows[0].Cells["Value"].Value = "300";
                // Setting a cell value in code does not raise CellEndEdit, so the handler is
                // called directly for column 2, row 0.
                typeof(TestRunForm).GetMethod("dgvPrjData_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(2, 0) });

                // The 300 typed into the grid comes out as 600 in function item 0.
                Assert.Equal("600", TestRunSettingReader.GetInstance().FunctionDataItems[0].Value);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Opens the trial run and starts a jog at 100 rpm, as TestRunForm does; <see cref="EndJog"/> ends it.
        /// </summary>
        internal static void Jog(TrialRunManager trial)
        {
            // Jog never calls ReadRunState, so callers read the run state themselves.
            Assert.True(trial.ExcuteOperateCmd(OperateCommand.OpenTestRunForm));
            Assert.True(trial.SetupRunParameter((int)TrialRunParameter.SpeedInRange, 100));
            Assert.True(trial.ExcuteTrialCmd(TrialRunCommand.OpenServo));
            Assert.True(trial.ExcuteTrialCmd(TrialRunCommand.JogPositive));
        }

        /// <summary>
        /// Disables the servo and closes the trial run, as TestRunForm does when it closes.
        /// </summary>
        internal static void EndJog(TrialRunManager trial)
        {
            // Both results are ignored so that the second step still runs when the first one
            // fails.
            trial.ExcuteTrialCmd(TrialRunCommand.CloseServo);
            trial.ExcuteOperateCmd(OperateCommand.CloseTestRunForm);
        }
    }
}
