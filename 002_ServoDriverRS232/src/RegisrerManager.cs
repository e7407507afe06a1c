/*
 * Reads the driver's serial number and registration info, and sends a registration code; each is a
 * device exchange. GetDriverRegInfo reads the version block and then the register-info block. It
 * copies values to its properties only after both reads succeed, so a failed call leaves earlier
 * values in place and skips the second read if the first fails.
 */
using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// 驱动器注册管理：读取序列号、剩余运行时间和客户缩写，发送注册码
    /// </summary>
    public class RegisrerManager
    {
        #region Define Attribute
        /// <summary>
        /// 驱动器序列号
        /// </summary>
        public string DriverSn { get; private set; }
        /// <summary>
        /// 剩余运行时间 (小时)，65535 表示永久
        /// </summary>
        public int LeftTime { get; private set; }
        /// <summary>
        /// 客户缩写
        /// </summary>
        public string CompanyCode { get; private set; }
        #endregion

        #region Define Function
        /// <summary>
        /// 从驱动器读取注册信息
        /// </summary>
        public bool GetDriverRegInfo()
        {
            AppVersion version = new AppVersion();
            if (!version.Update())
            {
                return false;
            }
            ReadRegisterInfoDataBlock info = new ReadRegisterInfoDataBlock();
            if (!info.Update())
            {
                return false;
            }
            this.DriverSn = version.DriverSn;
            this.LeftTime = info.LeftTime;
            this.CompanyCode = info.CompanyCode;
            return true;
        }

        /// <summary>
        /// 发送注册码，驱动器拒绝时返回 false
        /// </summary>
        /// <param name="code">注册界面计算出的 16 字节注册码</param>
        public bool Register(byte[] code)
        {
            DriverRegisterDataBlock register = new DriverRegisterDataBlock();
            // Copies at most RegData.Length bytes. A longer code is cut off, and a shorter one
            // fills only the leading bytes, leaving the rest of RegData as the data block set it.
            // A null code throws at code.Length.
            Array.Copy(code, register.RegData, Math.Min(code.Length, register.RegData.Length));
            return register.Update();
        }
        #endregion
    }
}
