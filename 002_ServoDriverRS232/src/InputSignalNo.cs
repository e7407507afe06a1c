namespace ServoDriverRS232
{
    /// <summary>
    /// Codes are sent to the drive as numbers, so existing values must not be renumbered. INVALID
    /// (0) marks an unassigned input.
    /// </summary>
    public enum InputSignalNo
    {
        INVALID = 0,// 无效信号
        POT = 1,    // 外部正限位开关
        NOT = 2,    // 外部负限位开关
        SRV_ON = 3, // 伺服启动
        A_CLR = 4,  // 报警清除
        C_MODE = 5, // 控制模式开关
        GAIN = 6,   // 增益切换
        CL = 7,     // 内部正负限位
        INH = 8,    // 位置指令禁止
        TL_SEL = 9, // 内部力矩限制切换
        VS_SEL1 = 10,   // 内部速度切换
        VS_SEL2 = 11,   // 内部速度切换
        DIV1 = 12,  // 电子齿轮分子切换
        DIV2 = 13,  // 电子齿轮分子切换
        INTSPD1 = 14,   // 预设速度值切换
        INTSPD2 = 15,   // 预设速度值切换
        INTSPD3 = 16,   // 预设速度值切换
        ZEROSPD = 17,   // 速度命令为零
        VC_SIGN = 18,   // 速度指令符号输入
        TC_SIGN = 19,   // 力矩指令符号输入
        E_STOP = 20,    // 紧急停止
        J_SEL = 21      // 速度指令选择开关
    }
}
