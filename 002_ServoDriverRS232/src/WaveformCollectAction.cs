namespace ServoDriverRS232
{
    /// <summary>
    /// Stop is 0 and Start is 1, and Reset sets the capture parameters.
    /// </summary>
    public enum WaveformCollectAction
    {
        /// <summary>
        /// 停止波形采集
        /// </summary>
        Stop, 

        /// <summary>
        /// 开始波形采集
        /// </summary>
        Start,

        /// <summary>
        /// 设置波形采集参数
        /// </summary>
        Reset
    }
}
