using System.Threading;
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
                Assert.True(trial.ExcuteOperateCmd(OperateCommand.OpenTestRunForm));
                Assert.True(trial.SetupRunParameter((int)TrialRunParameter.SpeedInRange, 100));
                Assert.True(trial.ExcuteTrialCmd(TrialRunCommand.OpenServo));
                Assert.True(trial.ReadRunState());
                int start = trial.CurrentPulseValue;

                Assert.True(trial.ExcuteTrialCmd(TrialRunCommand.JogPositive));
                Thread.Sleep(300);
                Assert.True(trial.ReadRunState());
                Assert.True(trial.Moving);
                Assert.True(trial.CurrentPulseValue > start);

                Assert.True(trial.ExcuteTrialCmd(TrialRunCommand.Stop));
                Assert.True(trial.ReadRunState());
                Assert.False(trial.Moving);
                Assert.Equal(start, trial.MinPulseValue);
                Assert.True(trial.MaxPulseValue > start);
            }
            finally
            {
                EndJog(trial);
            }
        }

        /// <summary>
        /// Opens the trial run and starts a jog at 100 rpm, as TestRunForm does; <see cref="EndJog"/> ends it.
        /// </summary>
        internal static void Jog(TrialRunManager trial)
        {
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
            trial.ExcuteTrialCmd(TrialRunCommand.CloseServo);
            trial.ExcuteOperateCmd(OperateCommand.CloseTestRunForm);
        }
    }
}
