namespace ServoDriverRS232
{
    /// <summary>
    /// 检测工装继电器与直流电源的开关操作
    /// </summary>
    public enum SwitchOperate
    {
        /// <summary>
        /// 断开
        /// </summary>
        Close = 0,
        /// <summary>
        /// 闭合
        /// </summary>
        Open = 1
    }
}
