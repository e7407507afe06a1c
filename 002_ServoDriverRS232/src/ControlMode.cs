using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// T equals P|S, so combining these flags cannot be told apart from T.
    /// </summary>
    [Flags]
    public enum ControlMode
    {
        /// <summary>
        /// 进入位置模式
        /// </summary>
        P = 1,

        /// <summary>
        /// 进入速度模式
        /// </summary>
        S = 2,

        /// <summary>
        /// 进入力矩模式
        /// </summary>
        T = 3,

        /// <summary>
        /// 进入全闭环模式
        /// </summary>
        F = 4
    }
}
