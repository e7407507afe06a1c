/*
 * Tests waveform capture: the channel selection on the shared FactoryWaveform singleton, starting
 * and stopping WaveManager, and the samples each channel ends up with. Select resets the trigger,
 * the enabled channels and the sampling interval on every call, because that singleton keeps its
 * state from one test to the next. One test builds a data block by hand and calls AddWaveData
 * without any connection. The last test saves a capture through WaveForm's private save method,
 * clears the waves and loads the file back into them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ServoDriverRS232;
using Xunit;

namespace ServoDriverRS232.Tests
{
    /// <summary>
    /// Waveform capture through WaveformManager and the stand-in drive, and the .wave file of WaveForm.
    /// </summary>
    public class WaveformTests : DriveTest
    {
        /// <summary>
        /// Address 2 is the actual speed (16 bits, zero while the motor stands); address 5 is the
        /// workbook's custom 32-bit channel, which the stand-in answers from its address map.
        /// </summary>
        private static List<Waveform> Select(params int[] addresses)
        {
            // The trigger is turned off so a capture runs until Stop; the triggered test turns it
            // back on after Select.
            FactoryWaveform.Instance.Condition.Enable = false;
            foreach (Waveform wave in FactoryWaveform.Instance.FactoryCollection)
            {
                // Every channel is set here, so channels that an earlier test enabled are switched
                // off.
                wave.EnableCollect = addresses.Contains(wave.Address);
            }
            Kernel.Instance.WaveManager.SamplingInterval = 16;
            // FindAll keeps collection order, which the first test relies on when it expects 2
            // then 5.
            return FactoryWaveform.Instance.FactoryCollection.FindAll(w => w.EnableCollect);
        }

        [Fact]
        public void CaptureJoinsA32BitChannelFromItsTwoSlots()
        {
            Connect();
            // -70000 is below -32768, so only a channel joined from two 16-bit slots can return it
            // intact.
            Assert.True(ParameterCommunication.WriteParameterByAddress(2, 5, -70000));
            List<Waveform> waves = Select(2, 5);

            Assert.True(Kernel.Instance.WaveManager.Start());
            Thread.Sleep(300);
            Assert.True(Kernel.Instance.WaveManager.Stop());

            Assert.Equal(new[] { 2, 5 }, waves.Select(w => w.Address));
            Assert.NotEmpty(waves[0].WaveformPoints);
            // The motor stands still, so every speed sample is zero.
            Assert.All(waves[0].WaveformPoints, p => Assert.Equal(0, p.Original));
            Assert.NotEmpty(waves[1].WaveformPoints);
            Assert.All(waves[1].WaveformPoints, p => Assert.Equal(-70000, p.Original));
        }

        [Fact]
        public void TriggeredCaptureStopsByItselfAtTheCount()
        {
            Connect();
            Select(2, 5);
            FactoryWaveform.Instance.Condition.Enable = true;
            FactoryWaveform.Instance.Condition.Count = 120;
            var stopped = new ManualResetEvent(false);
            bool? normal = null;
            // The handler records whether the stop was normal and releases the wait below.
            Kernel.Instance.WaveManager.StopCollect += (sender, e) => { normal = e.Normal; stopped.Set(); };
            try
            {
                Assert.True(Kernel.Instance.WaveManager.Start());
                // The 5 s bound makes a capture that never stops fail instead of hanging the run.
                Assert.True(stopped.WaitOne(5000));
            }
            finally
            {
                // Stop is called even after the capture stopped itself, and its result is ignored;
                // the trigger is turned off for the tests that follow.
                Kernel.Instance.WaveManager.Stop();
                FactoryWaveform.Instance.Condition.Enable = false;
            }

            Assert.True(normal);
            Assert.False(Kernel.Instance.WaveManager.IsMonitor);
            // Every monitored channel holds exactly the trigger count of 120 points.
            Assert.All(Kernel.Instance.WaveManager.MonitorCollection, w => Assert.Equal(120, w.WaveformPoints.Count));
        }

        [Fact]
        public void AnUnsigned16BitSampleIsNotSignExtended()
        {
            var block = new WaveformSendReviceMonitorDataDataBlock();
            block.WaveItem[0].Address = 7;
            block.WaveItem[0].DataBits = 16;
            block.WaveItem[0].Size = 2;
            // Read as an unsigned 16-bit value, -1 becomes 65535, while 5 stays 5.
            block.WaveItem[0].Data[0] = -1;
            block.WaveItem[0].Data[1] = 5;
            var wave = new Waveform(7) { DataBits = 16, Sign = false };

            Assert.True(wave.AddWaveData(block));

            Assert.Equal(new[] { 65535, 5 }, wave.WaveformPoints.Select(p => p.Original));
        }

        [Fact]
        public void WaveFileSavedByTheWindowLoadsBackItsPoints()
        {
            Connect();
            Assert.True(ParameterCommunication.WriteParameterByAddress(2, 5, 123456));
            Select(2, 5);
            string file = Path.Combine(Path.GetTempPath(), "WaveformTests.wave");
            var form = new WaveForm();
            try
            {
                form.Show();
                Assert.True(Kernel.Instance.WaveManager.Start());
                Thread.Sleep(200);
                Assert.True(Kernel.Instance.WaveManager.Stop());
                List<Waveform> waves = Kernel.Instance.WaveManager.MonitorCollection.ToList();
                // The values are copied into arrays first, so the comparison after the load does
                // not read lists that Reset and the load change.
                List<int[]> captured = waves.Select(w => w.WaveformPoints.Select(p => p.Original).ToArray()).ToList();
                Assert.All(captured, values => Assert.NotEmpty(values));

                Assert.True((bool)Call(form, "SaveChartFile", file));
                foreach (Waveform wave in waves)
                {
                    // The points are cleared so that any points found after the load must come
                    // from the file.
                    wave.Reset();
                }
                Assert.True((bool)Call(form, "LoadChartFile", file));

                // The load is expected to refill the same Waveform objects that MonitorCollection
                // already holds.
                Assert.Equal(waves, Kernel.Instance.WaveManager.MonitorCollection);
                Assert.Equal(captured, waves.Select(w => w.WaveformPoints.Select(p => p.Original).ToArray()));
            }
            finally
            {
                form.Close();
                File.Delete(file);
            }
        }

        private static object Call(WaveForm form, string method, string file)
        {
            // Invokes the form's private method with the file path and returns its boxed result.
            return typeof(WaveForm).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
        }
    }
}
