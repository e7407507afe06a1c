using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// 0 过速度错误
    /// 1 全绝对值状态
    /// 2 计数错误
    /// 3 计数溢出
    /// 4 不使用
    /// 5 多转检测故障
    /// 6 系统故障
    /// 7 电池报警
    /// 8 不使用
    /// 9 不使用
    /// 10 不使用
    /// 11 不使用
    /// 12 不使用
    /// 13 系统故障
    /// </summary>
    [Flags()]
    public enum AbsoluteEncoderStatus
    {
        /// <summary>
        /// 过速度错误
        /// </summary>
        ExceedSpeedLimit = 0,
        /// <summary>
        /// 全绝对值状态
        /// </summary>
        FullAbsoluteState = 1,
        /// <summary>
        /// 计数错误
        /// </summary>
        CountingError = 2,
        /// <summary>
        /// 计数溢出
        /// </summary>
        CounterOverflow = 3,
        /// <summary>
        /// 不使用
        /// </summary>
        Unuse = 4,
        /// <summary>
        /// 多转检测故障
        /// </summary>
        MultiturnFault = 5,
        /// <summary>
        /// 系统故障
        /// </summary>
        SystemFailure = 6,
        /// <summary>
        /// 电池报警
        /// </summary>
        BatteryAlarm = 7,
        /// <summary>
        /// 不使用
        /// </summary>
        Unuse1 = 8,
        /// <summary>
        /// 不使用
        /// </summary>
        Unuse2 = 9,
        /// <summary>
        /// 不使用
        /// </summary>
        Unuse3 = 10,
        /// <summary>
        /// 不使用
        /// </summary>
        Unuse4 = 11,
        /// <summary>
        /// 不使用
        /// </summary>
        Unuse5 = 12,
        /// <summary>
        /// 系统故障
        /// </summary>
        SystemFailure1 = 13
    }
}
