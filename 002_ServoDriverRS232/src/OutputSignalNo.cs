namespace ServoDriverRS232
{
    /// <summary>
    /// No code 1 is defined. INVALID (0) marks an unassigned output.
    /// </summary>
    public enum OutputSignalNo
    {
        INVALID = 0,// 无效信号
        S_RDY = 2,  // 伺服准备好
        BRK_OFF = 3,// 伺服抱闸开
        INP = 4,    // 位置允许
        AT_SPEED = 5,   // 速度到达
        TLC = 6,    // 力矩限制中
        ZSP = 7,    // 零速指令
        V_COIN = 8, // 速度一致
        WARN1 = 9,  // 报警1发生
        WARN2 = 10, // 报警2发生
        P_CMD = 11, // 位置指令
        INP2 = 12,  // 定位完成2
        V_LIMIT = 13,   // 速度命令到达最大值
        ALM_ATB = 14,   // 位置指令有效
        V_CMD = 15  // 速度指令有效
    }
}
