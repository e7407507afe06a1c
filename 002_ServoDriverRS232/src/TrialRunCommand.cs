namespace ServoDriverRS232
{
    /// <summary>
    /// None is -1, so the real commands are numbered from 0 upward in the declared order. Inserting
    /// a member in the middle renumbers every command after it.
    /// </summary>
    public enum TrialRunCommand
    {
        None = -1,//无命令

        /// <summary>
        /// 试运行页面：关闭伺服
        /// </summary>
        CloseServo,

        /// <summary>
        /// 试运行页面：打开伺服
        /// </summary>
        OpenServo,

        /// <summary>
        /// 试运行页面：JOG正转
        /// </summary>
        JogPositive,

        /// <summary>
        /// 试运行页面：JOG反转
        /// </summary>
        JogNegative,

        /// <summary>
        /// 试运行页面：30s后JOG正转
        /// </summary>
        TrialRunJogPositive,

        /// <summary>
        /// 试运行页面：30s后JOG反转
        /// </summary>
        TrialRunJogNegative,

        /// <summary>
        /// 试运行页面：连续按JOG正转
        /// </summary>
        SeriesJogPositive,

        /// <summary>
        /// 试运行页面：连续按JOG反转
        /// </summary>
        SeriesJogNegative,

        /// <summary>
        /// 试运行页面：步进正转
        /// </summary>
        StepPositive,

        /// <summary>
        /// 试运行页面：步进反转
        /// </summary>
        StepNegative,

        /// <summary>
        /// 试运行页面：连续步进正转
        /// </summary>
        SeriesStepPositive,

        /// <summary>
        /// 试运行页面：连续步进反转
        /// </summary>
        SeriesStepNegative,

        /// <summary>
        /// 试运行页面：退出自动试运行
        /// </summary>
        Pause,

        /// <summary>
        /// 试运行页面：退出回原点
        /// </summary>
        BackZero,

        /// <summary>
        /// 试运行页面：继续运行
        /// </summary>
        ContinueRun,

        /// <summary>
        /// 试运行页面：停止运行
        /// </summary>
        Stop,
    }
}
