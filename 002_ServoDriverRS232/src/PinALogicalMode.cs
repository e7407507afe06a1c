namespace ServoDriverRS232
{
    /// <summary>
    /// 增量型编码器：表示PIN脚A的逻辑
    /// 绝对型编码器：表示SDO脚的逻辑
    /// </summary>
    public enum PinALogicalMode
    {
        /// <summary>
        /// 常闭：PIN脚A与COM-共同闭合
        /// </summary>
        A_CONNECT,
        /// <summary>
        /// 常开：PIN脚B与COM-不共同闭合
        /// </summary>
        B_CONNECT,
        /// <summary>
        /// 所有正逻辑信号全为;总是闭合状态
        /// </summary>
        All_ACTIVE,
        /// <summary>
        /// 所有正逻辑信号全为0;总是断开状态
        /// </summary>
        ALL_INACTIVE
    }
}
