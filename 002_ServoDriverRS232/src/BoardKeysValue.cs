namespace ServoDriverRS232
{
    /// <summary>
    /// Each code is five bits with one bit cleared for the pressed key. None (0x1F) means all five
    /// bits are set, so no key is pressed.
    /// </summary>
    public enum BoardKeysValue
    {
        /// <summary>
        /// 左移键
        /// 0x0F
        /// </summary>
        Left = 0x0F,

        /// <summary>
        /// 减1键
        /// 0x17
        /// </summary>
        Down = 0x17,

        /// <summary>
        /// 设置按键
        /// 0x1D
        /// </summary>
        Set = 0x1D,

        /// <summary>
        /// 模式按键
        /// 0x1E
        /// </summary>
        Mode = 0x1E,

        /// <summary>
        /// 加1按键
        /// 0x1B
        /// </summary>
        Up = 0x1B,

        /// <summary>
        /// 无操作
        /// 0x1F
        /// </summary>
        None = 0x1F
    }
}
