/*
 * Runs waveform capture from the drive. Start checks the enabled waveforms, sends reset then start
 * commands and starts a 10 ms timer. Each tick queues Update on the USB work thread, which pulls a
 * data block and appends points to every wave; under an enabled count condition it trims the waves
 * and ends capture. Stop halts the timer, waits briefly for a running Update and sends stop then
 * reset. IsMonitor and isUpdating are shared between the timer, the work thread and callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Threading;

namespace ServoDriverRS232
{
    public class WaveformManager:ModelBase
    {
        public const double Cycle=0.0625;
        public const int CycleCntMax=240;
        public event EventHandler<StopCollectEventAgrs> StopCollect;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread every 10 ms once started.
        /// </summary>
        private System.Timers.Timer timer=new System.Timers.Timer(10);

        private WaveformStartOrStopMonitorDataBlock waveEnableDb=new WaveformStartOrStopMonitorDataBlock();
        private WaveformSendReviceMonitorDataDataBlock waveRcvDb=new WaveformSendReviceMonitorDataDataBlock();
        

        public WaveformManager()
        {
            this.MonitorCollection = new List<Waveform>();
            timer.Elapsed += this.OnTimerCallback;  
        }

        /// <summary>
        /// Stored in the shared waveform factory, so the value is common to every user of that
        /// instance, and every capture command sends it.
        /// </summary>
        public byte SamplingInterval
        {
            get
            {
                return FactoryWaveform.Instance.SamplingIntervalSetting;
            }
            set
            {
                FactoryWaveform.Instance.SamplingIntervalSetting = value;
                this.OnPropertyChanged("SamplingInterval");
            }
        }

        /// <summary>
        /// 监控波形集合.
        /// </summary>
        public List<Waveform> MonitorCollection
        {
            get;
            private set;
        }

        public bool IsMonitor
        {
            get;
            private set;
        }
       
        protected void OnStopCollect(bool normal)
        {
            EventHandler<StopCollectEventAgrs> handler=this.StopCollect;
            if (handler != null)
            {
                StopCollectEventAgrs e = new StopCollectEventAgrs(normal);
                handler(this, e);
            }
        }

        /// <summary>
        /// True while an Update is queued or running. Ticks that arrive during that time are
        /// dropped, and Stop waits on it.
        /// </summary>
        private volatile bool isUpdating = false;
        private void OnTimerCallback(object sender, ElapsedEventArgs e)
        {
            if (isUpdating)
                return;
            isUpdating = true;

            // Cleared only after Update returns. Update catches its own exceptions, so a failed
            // read still clears the flag.
            USBCommunicate.DoWorkItemThread(() =>
            {
                Update();
                isUpdating = false;
                return true;
            }, false);
        }

        /// <summary>
        /// Needs one to four waveforms marked for collection whose data bits fit the enable block,
        /// otherwise it returns false without contacting the device. A later failure returns false
        /// with MonitorCollection already replaced.
        /// </summary>
        public  bool Start()
        {
            if (this.IsMonitor)
                return true;

            this.IsMonitor = false;
            var query = from wave in FactoryWaveform.Instance.FactoryCollection
                        where wave.EnableCollect
                        select wave;
            if (query.Count() == 0 || query.Count() > 4)
                return false;

            int bits = 0;
            foreach (var wave in query)
            {
                bits += wave.DataBits;
            }
            if (bits > waveEnableDb.TotalDataBits)
                return false;

            //创建出待采集对象
            this.MonitorCollection.Clear();
            this.MonitorCollection.AddRange(query);

            //先更新命令,采集停止并复位;
            if (!UpdateCommand(this.MonitorCollection, WaveformCollectAction.Reset, this.SamplingInterval))
                return false;

            // The condition is sent between reset and start, so it is in place before capture
            // begins.
            if (FactoryWaveform.Instance.Condition.Enable)
            {
                //更新指定波形条件命令
                if (!FactoryWaveform.Instance.Condition.Update())
                    return false;
            }

            // Clears points left from an earlier run before capture starts.
            foreach (var wave in MonitorCollection)
            {
                wave.Reset();
            }

            //更新命令,开始采集
            if (!UpdateCommand(this.MonitorCollection, WaveformCollectAction.Start, this.SamplingInterval))
                return false;

            // Set after the start command, so the receive block takes the slot layout that was
            // just sent.
            waveRcvDb.SetWaveAddress(this.waveEnableDb);
            timer.Start();
            this.IsMonitor = true;
            return true;


        }

        /// <summary>
        /// Writes the action, the interval and one address and bit-width slot per wave. Unused
        /// slots are zeroed so a shorter selection leaves no stale entries; for example, two waves
        /// with four slots clear slots 2 and 3. The bit total is checked again because Stop also
        /// calls this.
        /// </summary>
        private bool UpdateCommand(List<Waveform> collection, WaveformCollectAction action, byte samplingInterval)
        {
            waveEnableDb.CollectAction = action;
            waveEnableDb.SamplingInterval = samplingInterval;
            int bits = 0;
            for (int i = 0; i < collection.Count; i++)
            {
                bits += collection[i].DataBits;
            }
            if (bits > waveEnableDb.TotalDataBits)
                return false;
            for (int i = 0; i < collection.Count; i++)
            {
                waveEnableDb.Address[i] = collection[i].Address;
                waveEnableDb.DataBits[i] = collection[i].DataBits;
            }
            for (int i = collection.Count; i < waveEnableDb.Address.Length; i++)
            {
                waveEnableDb.Address[i] = 0;
                waveEnableDb.DataBits[i] = 0;
            }
            return waveEnableDb.Update();
        }

        public void Update()
        {
            // Ticks that arrive after capture has ended do nothing.
            if (!this.IsMonitor)
                return;

            try
            {
                bool isall = true;
                if (!waveRcvDb.Update())
                    throw new Exception(Properties.Resources.LogicWaveformManager_UpdateDataError);

                foreach (var wave in MonitorCollection)
                {
                    //添加点
                    if (!wave.AddWaveData(this.waveRcvDb))
                        throw new Exception(Properties.Resources.LogicWaveformManager_CollectDataError);

                    //条件限制
                    if (FactoryWaveform.Instance.Condition.Enable)
                    {
                        // Once a wave has at least Count points it is cut to exactly Count; for
                        // example, Count 1000 with 1040 points removes the last 40.
                        if (wave.WaveformPoints.Count < FactoryWaveform.Instance.Condition.Count)
                        {
                            isall = false;
                            continue;
                        }
                        else
                        {
                            isall = true;
                            int count = wave.WaveformPoints.Count - FactoryWaveform.Instance.Condition.Count;
                            wave.WaveformPoints.RemoveRange(FactoryWaveform.Instance.Condition.Count, count);
                        }
                    }
                    else
                        isall = false;
                }

                //停止条件,达到设置的采样个数后停止采集.( 此设置比较特殊，老驱动器内部如果未采样数据，会存入0x8000.因此每次都要先清零)
                if (isall)
                {
                    // Clearing IsMonitor here makes later ticks return early, so the stop is
                    // queued only once.
                    this.IsMonitor = false;
                    // Stop runs on another thread because it waits for isUpdating, which stays
                    // true until this Update returns. Calling Stop inline would spin through its
                    // whole wait.
                    Action action=new Action(
                            ()=>{
                                    Stop();
                                    OnStopCollect(true);
                            });
                    // Stop still runs because the timer remains enabled until it stops it.
                    action.BeginInvoke(null, null);
                }
            }
            //异常退出采集
            catch (Exception ex)
            {
                // A read or append failure is logged and capture is stopped the same way, with the
                // event reporting an abnormal stop.
                LogManager.WriteLog(LogLevel.Warning, "Update.Update", Properties.Resources.LogicWaveformManager_UpdateWaveformFailure+ex.Message);

                Action action=new Action(()=>
                {
                    this.Stop();
                    OnStopCollect(false);
                });
                action.BeginInvoke(null, null);
            }

        }

        public bool Stop()
        {
            // When capture is already stopped, no command is sent.
            if (!IsMonitor&&!timer.Enabled)
                return true;

            timer.Stop();
            this.IsMonitor = false;
            if (this.MonitorCollection.Count == 0)
                return true;

            // More than four waves is refused before any command is sent, matching Start's limit.
            if (this.MonitorCollection.Count > 4)
                return false;
            if (USBCommunicate.IsOpen)
            {
                int count = 0;
                // Waits up to about 2 s (200 × 10 ms) for a running Update, then sends the
                // commands regardless.
                while (isUpdating)
                {
                    Thread.Sleep(10);
                    count++;
                    if (count > 200)
                        break;
                }
                // Stop is sent before reset. When USB is closed, neither command is sent and true
                // is returned.
                if (!UpdateCommand(this.MonitorCollection, WaveformCollectAction.Stop, this.SamplingInterval))
                    return false;
                if (!UpdateCommand(this.MonitorCollection, WaveformCollectAction.Reset, this.SamplingInterval))
                    return false;
            }
            return true;
        }

        public int GetWaveValueMaximum()
        {
            // Both scaled extremes are compared because a negative UnitFactor makes the scaled
            // minimum the larger one. For example, maximum 100, minimum -50 and factor -0.1 give
            // -10 and 5, so the result is 5. Values are truncated toward zero, and 0 is returned
            // when no wave is enabled.
            int max = int.MinValue;
            
            foreach (var wave in this.MonitorCollection)
            {
                if (wave.EnableCollect)
                {
                    var value = Math.Max(wave.WaveDataMaximum * wave.UnitFactor,
                                           wave.WaveDataMinimum * wave.UnitFactor);
                    max = Math.Max(max, (int)value);

                }
            }
            if (max == int.MinValue)
                max = 0;
            return max;
        }

        public int GetWaveValueMinimum()
        {
            // Mirrors the maximum: takes the smaller scaled extreme of each enabled wave and
            // returns 0 when none is enabled.
            int min = int.MaxValue;
            foreach (var wave in this.MonitorCollection)
            {
                if (wave.EnableCollect)
                {
                    var value = Math.Min(wave.WaveDataMaximum * wave.UnitFactor,
                                           wave.WaveDataMinimum * wave.UnitFactor);
                    min = Math.Min(min, (int)value);

                }
            }
            if (min == int.MaxValue)
                min = 0;

            return min;
        }

        public void ResetDataPoints()
        {
            foreach (var wave in this.MonitorCollection)
            {
                wave.Reset();
            }
        }

    }

    /// <summary>
    /// Normal is true when capture ended because the count condition was met, and false when an
    /// error stopped it.
    /// </summary>
    public class StopCollectEventAgrs : EventArgs
    {
        public StopCollectEventAgrs(bool normal)
        {
            this.Normal = normal;
        }

        public bool Normal
        {
            get;
            private set;
        }
    }
}
