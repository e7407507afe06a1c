using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// Values are bit positions, not masks, so they must be tested as shifts rather than with
    /// HasFlag. SpeedError is 0, so HasFlag always reports it as set. Values up to 15 all fit in a
    /// byte, but positions 8 to 15 cannot be expressed as a byte mask.
    /// </summary>
    [Flags()] 
    public enum ExternalGratingStatus : byte
    {
        /// <summary>
        /// 速度超差
        /// </summary>
        SpeedError = 0,        // 速度超差

        /// <summary>
        /// 外部光栅初始化中
        /// </summary>
        Initialization = 1,    // 光栅初始化中

        /// <summary>
        /// 编码器数据不一致
        /// </summary>
        EncoderInconsistent = 2,  // 编码器数据不一致

        /// <summary>
        /// 光电容量不能满足要求
        /// </summary>
        CapacityPhotoelectric = 3, // 光电容量不能满足要求

        /// <summary>
        /// CPU存储器检查超差
        /// </summary>
        CPUMemory = 4,             // CPU存储器检查超差

        /// <summary>
        /// 符号不一致
        /// </summary>
        Singed = 5,                // 符号不一致

        /// <summary>
        /// 此位暂时未定义
        /// </summary>
        Unused0 = 6,               // 此位未定义

        /// <summary>
        /// 光栅热保护
        /// </summary>
        ThermalAlarm = 7,          // 外部光栅热保护

        /// <summary>
        /// 此位暂时未定义
        /// </summary>
        Unused1 = 8,              // 此位未定义

        /// <summary>
        /// 此位暂时未定义
        /// </summary>
        Unused2 = 9,

        /// <summary>
        /// 此位暂时未定义
        /// </summary>
        Unused3 = 10,

        /// <summary>
        /// 此位暂时未定义
        /// </summary>
        Unused4 = 11,

        /// <summary>
        /// 此位暂时未定义
        /// </summary>
        Encoder4 = 12,            // 编码器相关

        /// <summary>
        /// 此位暂时未定义
        /// </summary>
        Encoder3 = 13,            // 编码器相关

        /// <summary>
        /// 此位暂时未定义
        /// </summary>
        Unused5 = 14,             // 本位暂时未定义

        /// <summary>
        /// 此位暂时未定义
        /// </summary>
        Unused6 = 15              // 本位暂时未定义
    }
}
