/*
 * Holds one shared Kernel object, reached through the static Instance field, which owns a manager
 * for each area of the servo driver tool: parameters, alarms, warnings, waveforms, pin assignment,
 * trial runs, FFT analysis, installation, registration, firmware upgrade and parameter comparison.
 * The private constructor builds all these managers at once, so callers reach them only through
 * Instance. RefreshInstance swaps in a fresh set with default state, and the Dispose pair releases
 * the Windows Forms timer when one is present.
 */
using System;
using System.Windows.Forms;

namespace ServoDriverRS232
{
    public class Kernel:IDisposable
    {
        #region Define Control
        /// <summary>
        /// Created when the type is first used. It is not readonly, so RefreshInstance can replace
        /// it, and code that cached the old reference keeps the old managers.
        /// </summary>
        public static Kernel Instance = new Kernel();
        #endregion
        #region Define Attribute
        /// <summary>
        /// 定时采样数据定时器
        /// </summary>
        public Timer Timer { get; private set; }
        /// <summary>
        /// 在线固件升级管理器
        /// </summary>
        public UpgradeOnlineManager UpgradeHardware { get; private set; }
        /// <summary>
        ///  警告状态管理
        /// </summary>
        public WarningManagement WarningManagement { get; private set; }
        /// <summary>
        /// 伺服参数管理器
        /// </summary>
        public ParameterManager ParameterManager { get; set; }
        /// <summary>
        /// 报警管理器
        /// </summary>
        public AlarmManagement AlarmManagement { get; private set; }
        /// <summary>
        /// 波形管理
        /// </summary>
        public WaveformManager WaveManager { get; private set; }
        /// <summary>
        /// IO接口
        /// </summary>
        public PinAssignManagement PinAssignManagement { get; private set; }
        /// <summary>
        /// 试运行管理器
        /// </summary>
        public TrialRunManager TrialRunManagement { get; private set; }
        /// <summary>
        /// 傅里叶分析管理器
        /// </summary>
        public FftAnalysisManager FftManagement { get; private set; }
        /// <summary>
        /// 安装向导管理器
        /// </summary>
        public InstallerManager InstallManagement { get; private set; }
        /// <summary>
        /// 注册管理器
        /// </summary>
        public RegisrerManager RegisrerManagement { get; private set; }
        /// <summary>
        /// 参数比较
        /// </summary>
        public ParameterContrast ParameterContrast { get; private set; }
        /// <summary>
        /// 伺服驱动当前参数设置的修改标记
        /// </summary>
        public UserVersionDriverInformationParameters UserDriverParameterMessage { get; private set; }
        /// <summary>
        /// 当前用户状态
        /// </summary>
        public Permission User { get; private set; }
        /// <summary>
        /// 当前设备是否存在
        /// </summary>
        public bool IsMachineDetectState { get; set; }
        #endregion
        #region Define Function
        /// <summary>
        /// 构造函数
        /// </summary>
        private Kernel()
        {
            // Starts at normal permission with no device detected; these defaults come back each
            // time RefreshInstance runs.
            User = Permission.Normal;
            UpgradeHardware = new UpgradeOnlineManager();
            WarningManagement = new WarningManagement();
            ParameterManager = new ParameterManager();
            AlarmManagement = new AlarmManagement();
            WaveManager = new WaveformManager();
            PinAssignManagement = new PinAssignManagement();
            TrialRunManagement = new TrialRunManager();
            FftManagement = new FftAnalysisManager();
            InstallManagement = new InstallerManager();
            RegisrerManagement = new RegisrerManager();
            ParameterContrast = new ParameterContrast();
            UserDriverParameterMessage = new UserVersionDriverInformationParameters();
            IsMachineDetectState = false;
        }
        /// <summary> 
        /// 创建新的实例
        /// 用于更新设备界面
        /// </summary>
        public static void RefreshInstance()
        {
            // Builds a whole new set of managers, so parameter, alarm or waveform state held by
            // the previous instance is not carried over.
            Instance = new Kernel();
        }
        #endregion

        #region Dispose
        protected virtual void Dispose(bool disposing)
        {
            // Only the explicit Dispose path touches the timer, because from the finalizer other
            // managed objects may already be finalized.
            if (disposing)
            {
                // The constructor does not create a timer, so it may be null here.
                if (Timer != null)
                {
                    Timer.Dispose();
                }
            }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Runs on garbage collection and passes false, so no managed object is disposed from this
        /// path.
        /// </summary>
        ~Kernel()
        {
            Dispose(false);
        }
        #endregion
    }
}
