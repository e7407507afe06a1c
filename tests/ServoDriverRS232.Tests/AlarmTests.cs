/*
 * Sets an alarm code in the drive through the SIUSBXP_ALARM environment variable, connects, and
 * checks how AlarmManagement reads, records and clears it and how USBConnectManager's background
 * scan reports it. Each test goes through ConnectWithAlarm and clears the alarm in finally, since
 * the drive keeps it across tests.
 */
using System;
using System.Diagnostics;
using System.Threading;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// The drive's alarm through AlarmManagement and the alarm scan of USBConnectManager, with an
    /// alarm set in the stand-in drive.
    /// </summary>
    public class AlarmTests : DriveTest
    {
        /// <summary>
        /// Connects with the stand-in's current alarm set to <paramref name="alarm"/>. The stand-in
        /// reads SIUSBXP_ALARM at SI_Open and raises it only when it changed since the last open,
        /// so the link is first opened once without it.
        /// </summary>
        private static void ConnectWithAlarm(string alarm)
        {
            // The caller's value is put back in finally, so the alarm set here reaches only this
            // connect and not later opens by other tests.
            string saved = Environment.GetEnvironmentVariable("SIUSBXP_ALARM");
            try
            {
                // The link is closed first, so the USBCommunicate.Open below is a fresh open that
                // reads the variable as unset.
                USBConnectManager.GetInstance().DisConnect();
                Environment.SetEnvironmentVariable("SIUSBXP_ALARM", null);
                Assert.True(USBCommunicate.Open(1));
                USBCommunicate.Close();
                Environment.SetEnvironmentVariable("SIUSBXP_ALARM", alarm);
                Connect();
            }
            finally
            {
                Environment.SetEnvironmentVariable("SIUSBXP_ALARM", saved);
            }
        }

        /// <summary>
        /// Polls every 50 ms for up to 5 seconds and returns the condition's last value, so a
        /// condition that turns true right at the deadline still passes.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 5000)
            {
                Thread.Sleep(50);
            }
            return condition();
        }

        [Fact]
        public void TheAlarmIsReadWithItsCatalogueTextAndClearingLeavesNone()
        {
            ConnectWithAlarm("13.1");
            AlarmManagement alarms = Kernel.Instance.AlarmManagement;
            try
            {
                Assert.True(alarms.Update());
                // Assert.Single fails unless exactly one record is active, so an alarm left over
                // from another test would show up here.
                AlarmRecord current = Assert.Single(alarms.AlarmRuntime.AlarmRecords);
                Assert.Equal("13.1", current.ErrorNumber);
                Assert.Equal("Alarm 13.1", current.Name);
                Assert.Equal("Reason of 13.1", current.Reason);
                Assert.Equal("Solution of 13.1", current.Solve);
                // The same code also lands first in the history list.
                Assert.Equal("13.1", alarms.AlarmHistory.AlarmRecords[0].ErrorNumber);

                Assert.True(alarms.ClearAlarm());
                Assert.True(alarms.Update());
                Assert.Empty(alarms.AlarmRuntime.AlarmRecords);
            }
            finally
            {
                alarms.ClearAlarm();
            }
        }

        [Fact]
        public void ClearingTheHistoryEmptiesIt()
        {
            ConnectWithAlarm("14.0");
            AlarmManagement alarms = Kernel.Instance.AlarmManagement;
            try
            {
                Assert.True(alarms.Update());
                Assert.Contains(alarms.AlarmHistory.AlarmRecords, record => record.ErrorNumber == "14.0");

                Assert.True(alarms.ClearHistoryAlarm());
                Assert.Empty(alarms.AlarmHistory.AlarmRecords);
            }
            finally
            {
                alarms.ClearAlarm();
            }
        }

        [Fact]
        public void TheScanReportsAnAlarmOnceAndAgainAfterReShow()
        {
            int reports = 0;
            // Reports arrive while the test is waiting, so the count is kept with Interlocked and
            // read through WaitFor.
            USBConnectManager.AlarmScanDelegate handler = exist => Interlocked.Increment(ref reports);
            USBConnectManager.GetInstance().AlarmScanHandler += handler;
            try
            {
                ConnectWithAlarm("18.1");
                Assert.True(WaitFor(() => reports == 1));
                // Waiting 1.5 s more with the count still at 1 shows that the scan does not repeat
                // an alarm it has already reported.
                Thread.Sleep(1500);
                Assert.Equal(1, reports);

                USBConnectManager.GetInstance().AlarmInfoReShow();
                Assert.True(WaitFor(() => reports == 2));
            }
            finally
            {
                USBConnectManager.GetInstance().AlarmScanHandler -= handler;
                Kernel.Instance.AlarmManagement.ClearAlarm();
            }
        }
    }
}
