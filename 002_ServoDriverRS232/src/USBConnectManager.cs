/*
 * Keeps one shared connection state for the drive's USB channel and polls the drive's alarm once a
 * second while connected. StartConnect opens the channel through USBCommunicate, resets the alarm
 * fields and starts a one-shot timer. Each Scan pass re-arms that timer at its end, so passes
 * never overlap. Scan raises AlarmScanHandler only for a nonzero alarm not yet reported, and
 * reports a disconnect if the channel was closed elsewhere. The timer field is guarded by lock
 * (this), and both events may fire on the timer's thread.
 */
using System.Threading;

namespace ServoDriverRS232
{
    /// <summary>
    /// 驱动器 USB 连接管理：打开、关闭连接，连接期间在后台扫描当前报警
    /// </summary>
    public class USBConnectManager
    {
        #region Define Delegate
        /// <summary>
        /// 连接状态改变
        /// </summary>
        public delegate void UsbConnectStatusChangeDelegate(bool isConnected);
        /// <summary>
        /// 报警扫描结果
        /// </summary>
        public delegate void AlarmScanDelegate(bool alarmExist);
        #endregion

        #region Define Event
        /// <summary>
        /// 连接状态改变，可能在后台线程上触发
        /// </summary>
        public event UsbConnectStatusChangeDelegate UsbConnectChange;
        /// <summary>
        /// 扫描到新的报警时在后台线程上触发
        /// </summary>
        public event AlarmScanDelegate AlarmScanHandler;
        #endregion

        #region Define Field
        /// <summary>
        /// 报警扫描周期 (ms)
        /// </summary>
        private const int ScanPeriod = 1000;
        private static readonly USBConnectManager instance = new USBConnectManager();
        private readonly AlarmDataBlock alarmDb = new AlarmDataBlock();
        /// <summary>
        /// Null whenever no scan is scheduled; replaced and disposed only under lock (this).
        /// </summary>
        private Timer scanTimer;
        /// <summary>
        /// 已报告过的报警，报警改变或 AlarmInfoReShow 后再次报告
        /// </summary>
        private int shownAlarm;
        #endregion

        #region Define Attribute
        /// <summary>
        /// 驱动器是否已连接
        /// </summary>
        public bool ConnectStatus { get; private set; }
        /// <summary>
        /// 用户是否要求连接，连接丢失后据此重新提示连接
        /// </summary>
        public bool ConnectCommand { get; private set; }
        /// <summary>
        /// 最近扫描到的主报警号，0 表示无报警
        /// </summary>
        public int MajorAlarm { get; private set; }
        /// <summary>
        /// 最近扫描到的副报警号
        /// </summary>
        public int MinorAlarm { get; private set; }
        #endregion

        #region Define Function
        private USBConnectManager()
        {
        }

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static USBConnectManager GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// 打开指定设备并读取驱动器版本与型号，确定伺服类型
        /// </summary>
        /// <param name="index">设备序号，从 1 开始</param>
        /// <returns>驱动器 (或其引导程序) 是否应答</returns>
        public bool ConnectionTest(int index)
        {
            // When a channel is already open, Open is not called and index is ignored, so the test
            // runs on whichever device is open.
            if (!USBCommunicate.IsOpen && !USBCommunicate.Open(index))
            {
                return false;
            }
            AppVersion version = new AppVersion();
            bool answered = version.Update();
            // NUL padding becomes spaces before trimming; without an answer the name is empty, so
            // the type below falls back to "0P".
            string name = answered && version.DriverName != null ? version.DriverName.Replace('\0', ' ').Trim() : "";
            LanguageManager.ReadServoDriverName = name;
            // 型号的第 9、10 个字符是伺服类型，如 "0P"、"M2"、"AP"
            LanguageManager.CurrentServoType = name.Length >= 10 ? name.Substring(8, 2) : "0P";
            // A silent device whose hardware version reads Boot still counts as connected, and the
            // channel stays open.
            if (!answered && AppVersion.HardVer != AppVersion.HardVersion.Boot)
            {
                USBCommunicate.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 建立连接并开始扫描报警
        /// </summary>
        /// <param name="index">设备序号，从 1 开始</param>
        public bool StartConnect(int index)
        {
            if (!USBCommunicate.IsOpen && !USBCommunicate.Open(index))
            {
                return false;
            }
            this.ConnectCommand = true;
            this.ConnectStatus = true;
            this.MajorAlarm = 0;
            this.MinorAlarm = 0;
            this.shownAlarm = 0;
            // Disposes any timer from an earlier StartConnect so two scan loops never run at once.
            this.StopScan();
            // Due after 1000 ms with no period: it fires once, and Scan re-arms it.
            this.scanTimer = new Timer(this.Scan, null, ScanPeriod, Timeout.Infinite);
            this.OnUsbConnectChange(true);
            return true;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void DisConnect()
        {
            this.StopScan();
            USBCommunicate.Close();
            this.ConnectCommand = false;
            this.ConnectStatus = false;
            this.OnUsbConnectChange(false);
        }

        /// <summary>
        /// 当前报警在下次扫描时再次报告，以便再次弹出报警窗口
        /// </summary>
        public void AlarmInfoReShow()
        {
            // Any nonzero code then differs from shownAlarm, so the next scan raises
            // AlarmScanHandler again.
            this.shownAlarm = 0;
        }

        /// <summary>
        /// 后台扫描：连接已被关闭 (如固件升级后) 时报告断开，否则读取当前报警
        /// </summary>
        private void Scan(object state)
        {
            if (!USBCommunicate.IsOpen)
            {
                // ConnectCommand is left true here, unlike in DisConnect, so this loss differs
                // from a user disconnect.
                this.StopScan();
                this.ConnectStatus = false;
                this.OnUsbConnectChange(false);
                return;
            }
            if (this.alarmDb.Update())
            {
                this.MajorAlarm = this.alarmDb.Major;
                this.MinorAlarm = this.alarmDb.Minor;
                // Packs both numbers into one key: for example, major 0x12 and minor 0x03 give
                // 0x1203, so a change in either counts as a new alarm.
                int alarm = (this.MajorAlarm << 8) | this.MinorAlarm;
                if (this.MajorAlarm != 0 && alarm != this.shownAlarm)
                {
                    this.shownAlarm = alarm;
                    AlarmScanDelegate handler = this.AlarmScanHandler;
                    if (handler != null)
                    {
                        handler(true);
                    }
                }
                else if (this.MajorAlarm == 0)
                {
                    // Clearing the key lets the same alarm be reported again if it returns later.
                    this.shownAlarm = 0;
                }
            }
            // If Update failed, the last alarm values stay. The check and Change share StopScan's
            // lock, so a timer disposed during this pass is not re-armed.
            lock (this)
            {
                if (this.scanTimer != null)
                {
                    this.scanTimer.Change(ScanPeriod, Timeout.Infinite);
                }
            }
        }

        private void StopScan()
        {
            lock (this)
            {
                if (this.scanTimer != null)
                {
                    this.scanTimer.Dispose();
                    this.scanTimer = null;
                }
            }
        }

        private void OnUsbConnectChange(bool isConnected)
        {
            // Copied to a local so a handler removed between the null check and the call is still
            // safe to invoke.
            UsbConnectStatusChangeDelegate handler = this.UsbConnectChange;
            if (handler != null)
            {
                handler(isConnected);
            }
        }
        #endregion
    }
}
