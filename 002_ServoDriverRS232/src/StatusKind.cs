/*
 * Byte flags combined with bitwise OR, for example 0x01 with 0x04 for torque limit and positive
 * rotation; ServoIsClosed is 0, meaning no bit set.
 */
using System;

namespace ServoDriverRS232
{
    [Flags()]
    public enum StatusKind : byte
    {
        ServoIsClosed = 0x00,           // 伺服闭合
        TorqueLimit = 0x01,             // 力矩限制
        DBPermissibleSpeed = 0x02,      // 低于动态制动允许速度
        MotorPositiveRotation = 0x04,   // 电机正转
        MotorNegativeRotation = 0x08    // 电机反转
    }
}
