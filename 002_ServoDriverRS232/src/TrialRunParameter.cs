namespace ServoDriverRS232
{
    /// <summary>
    /// Members are numbered from 0 in the declared order. Inserting or reordering shifts the index
    /// of every trial run setting after that point, so new members belong at the end.
    /// </summary>
    public enum TrialRunParameter
    {
        /// <summary>
        /// 试运行界面
        /// 目标速度
        /// </summary>
        SpeedInRange,

        /// <summary>
        /// 试运行界面
        /// 加速时间
        /// </summary>
        AccelerateTime,

        /// <summary>
        /// 试运行界面
        /// 步进距离
        /// </summary>
        StepMoveRange,

        /// <summary>
        /// 试运行界面
        /// 等待时间
        /// </summary>
        StepWaitTime,

        /// <summary>
        /// 试运行界面
        /// JOG动作速度
        /// </summary>
        JogSpeed,

        /// <summary>
        /// 试运行界面
        /// 步进动作速度
        /// </summary>
        StepSpeed,

        /// <summary>
        /// 试运行界面
        /// 归零动作速度
        /// </summary>
        ZeroSpeed,

        /// <summary>
        /// 试运行界面
        /// JOG速度积分时间
        /// </summary>
        JogCDSpeed,

        /// <summary>
        /// 试运行界面
        /// 步进速度积分时间
        /// </summary>
        StepCDSpeed,

        /// <summary>
        /// 试运行界面
        /// 归零回原速度积分时间
        /// </summary>
        ZeroCDSpeed,

        /// <summary>
        /// 试运行界面
        /// 过速度阈值
        /// </summary>
        ExceedSpeed,

        /// <summary>
        /// 试运行界面
        /// 过负载阈值
        /// </summary>
        ExceedLoad,

        /// <summary>
        /// 试验运行界面
        /// 试运行顺序，可伸缩距离
        /// Pr58
        /// </summary>
        AvaliableMoveRange,

        /// <summary>
        /// 试运行界面
        /// 过电压阈值
        /// </summary>
        ExceedWarp,

        /// <summary>
        /// 试运行界面
        /// 运动最小位置
        /// </summary>
        MinPosition,

        /// <summary>
        /// 试运行界面
        /// 运动最大位置
        /// </summary>
        MaxPosition
    }
}
