/*
 * Reads the drive's firmware, FPGA, drive-model and motor-model information and formats it into
 * display strings. On the first successful call, Update probes which firmware family answers: the
 * newer block layout, then the older one, then the boot block. It caches the result in the static
 * HardVer, which every instance shares and which later calls reuse without probing again. Each
 * call then reads the version and model blocks for that family, builds the version and serial
 * strings, and finally reads the motor block. The newer family also needs the factory counter from
 * GetRegCounter before it can build the drive serial.
 */
using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// 软件版本信息
    /// </summary>
    public class AppVersion
    {
        /// <summary>
        /// Shared by all instances. Update sets it once, from Unknown to the first family that
        /// answers, and never sets it back. ParameterContrast also reads it to filter the factory
        /// parameter table.
        /// </summary>
        public static HardVersion HardVer = HardVersion.Unknown;

        /// <summary>
        /// Stays at its previous value, or null, whenever Update returns false before reaching the
        /// assignment.
        /// </summary>
        public string SoftwareVersion;
        public string HardwareVersion;
        public string DriverSn;
        public string DriverName;
        public string MotorSn;
        public string MotorName;
        ReadSoftwareVersionDataBlock versionDb = new ReadSoftwareVersionDataBlock();    // dsp 1.41以上版本
        ReadSoftwareVersionDataBlock2 versionDb2 = new ReadSoftwareVersionDataBlock2();    // dsp 1.41以下版本
        ReadDriveModelDataBlock driverModelDb = new ReadDriveModelDataBlock();  // dsp 1.41以上版本
        ReadDriveModelDataBlock2 driverModelDb2 = new ReadDriveModelDataBlock2();    // dsp 1.41以下版本
        /// <summary>
        /// Read for both DSP families after the family-specific blocks. It is not read for Boot or
        /// Unknown.
        /// </summary>
        ReadMotorModelDataBlock motorModelDb = new ReadMotorModelDataBlock();
        /// <summary>
        /// Only used while probing, to recognise a drive that answers in boot mode. Its contents
        /// are never formatted.
        /// </summary>
        ReadBootVersionDataBlock readBootVer = new ReadBootVersionDataBlock();

        /// <summary>
        /// 读取数据更新各个版本状态
        /// </summary>
        public bool Update()
        {
            bool ret = false;

            // The whole probe-and-read sequence runs under a lock on this instance's versionDb.
            // Calls on the same instance therefore cannot interleave their block reads.
            lock (versionDb)
            {
                #region 判断并区分DSP、BOOT版本情况
                // The order of the probes matters. The newer layout is tried first, the older
                // layout only if that fails, and the boot block last. If all three fail, HardVer
                // stays Unknown and the next call probes again.
                if (HardVer == HardVersion.Unknown)
                {
                    // 尝试读取DSP 1.41以上版本
                    ret = versionDb.Update();
                    if (ret)
                    {
                        HardVer = HardVersion.Dsp_1_41_Above;
                    }
                    else
                    {
                        // 尝试读取dsp1.41以下是否可以读取
                        ret = versionDb2.Update();
                        if (ret)
                            HardVer = HardVersion.Dsp_1_41_Below;
                        else
                        {
                            // 尝试读取Boot版本
                            ret = readBootVer.Update();
                            if (ret)
                                HardVer = HardVersion.Boot;
                        }
                    }
                }
                #endregion

                // A drive in boot mode, or one that could not be identified, yields false, and
                // none of the version fields are touched.
                if (HardVer == HardVersion.Unknown || HardVer == HardVersion.Boot)
                {
                    ret = false;
                    return ret;
                }
                else if (HardVer == HardVersion.Dsp_1_41_Below)
                {
                    // Dsp1.41以下版本
                    ret = versionDb2.Update();
                    if (!ret)
                    {
                        ret = false;
                        return ret;
                    }

                    ret = driverModelDb2.Update();
                    if (!ret)
                    {
                        ret = false;
                        return ret;
                    }

                    // The low part is padded to two digits, e.g. DspHighVersion 1 and
                    // DspLowVersion 5 give "1.05".
                    this.SoftwareVersion = versionDb2.DspHighVersion + "." + versionDb2.DspLowVersion.ToString().PadLeft(2, '0');
                    // If the upper nibble of the high byte is zero, the two bytes are shown as
                    // "high.low". Otherwise they are packed into 16 bits and split 4/8/4. E.g.
                    // high 0x12 and low 0x34 give ver 0x1234, which shows as "1.35.4".
                    if ((versionDb2.FpgaHighVersion & 0xF0) == 0)
                    {
                        this.HardwareVersion = versionDb2.FpgaHighVersion + "." + versionDb2.FpgaLowVersion.ToString().PadLeft(2, '0');
                    }
                    else
                    {
                        ushort ver = (ushort)((versionDb2.FpgaHighVersion << 8) + versionDb2.FpgaLowVersion);
                        this.HardwareVersion = (ver >> 12) + "." + ((ver >> 4) & 0xFF) + "." + (ver & 0x0F);
                    }

                    if (driverModelDb2.Name == null)
                    {
                        DriverSn = null;
                        DriverName = null;
                    }
                    else
                    {
                        // Year, month and number are zero-padded to 2, 2 and 4 digits. E.g. 9, 3
                        // and 17 give "09030017".
                        this.DriverSn = Convert.ToString(driverModelDb2.Year).PadLeft(2, '0') + Convert.ToString(driverModelDb2.Month).PadLeft(2, '0') + Convert.ToString(driverModelDb2.Number).PadLeft(4, '0');
                        this.DriverName = driverModelDb2.Name;
                    }
                }
                else if (HardVer == HardVersion.Dsp_1_41_Above)
                {
                    // 先更新版本-其中包括硬件驱动型号
                    ret = versionDb.Update();
                    if (!ret)
                    {
                        ret = false;
                        return ret;
                    }

                    //再更新驱动型号
                    ret = driverModelDb.Update();
                    if (!ret)
                    {
                        ret = false;
                        return ret;
                    }
                    // 更新驱动器出厂计数器
                    if (!GetRegCounter(out RegCount))
                    {
                        ret = false;
                        return ret;
                    }

                    // The three parts are joined without padding. E.g. 1, 41 and 2 give "1.41.2".
                    this.SoftwareVersion = versionDb.DspHighVersion + "." + versionDb.DspLowVersion + "." + versionDb.DspDbgVersion;
                    // With a zero high part, low and debug are packed as low<<4 plus debug and
                    // split as ver>>8 and ver&0xFF. E.g. low 0x12 and debug 3 give 0x123, which
                    // shows as "1.35".
                    if (versionDb.FpgaHighVersion == 0)
                    {
                        ushort ver = (ushort)((versionDb.FpgaHighVersion << 12) + (versionDb.FpgaLowVersion << 4) + versionDb.FpgaDbgVersion);
                        this.HardwareVersion = (ver >> 8) + "." + (ver & 0xFF);
                    }
                    else
                    {
                        this.HardwareVersion = versionDb.FpgaHighVersion + "." + versionDb.FpgaLowVersion + "." + versionDb.FpgaDbgVersion;
                    }

                    if (driverModelDb.Name == null)
                    {
                        DriverSn = null;
                        DriverName = null;
                    }
                    else
                    {
                        this.DriverName = driverModelDb.Name;
                        // The serial takes the first four characters of the drive name, so a name
                        // shorter than four characters makes Substring throw. The full form is
                        // NAME-MMMM-DDDD-NNNN-CCC. E.g. MakeNum 0x1A, Date 312, Number 7 and
                        // RegCount 5 give "XXXX-001A-0312-0007-005".
                        DriverSn = DriverName.Substring(0, 4) + "-";
                        DriverSn += Convert.ToString(driverModelDb.MakeNum, 16).PadLeft(4, '0').ToUpper() + "-";
                        DriverSn += Convert.ToString(driverModelDb.Date).PadLeft(4, '0') + "-";
                        DriverSn += Convert.ToString(driverModelDb.Number).PadLeft(4, '0') + "-";
                        DriverSn += Convert.ToString(RegCount).PadLeft(3, '0');
                    }
                }
                // 更新电机信息
                ret = motorModelDb.Update();
                if (!ret)
                {
                    ret = false;
                    return ret;
                }

                if (motorModelDb.Name == null)
                {
                    this.MotorSn = null;
                    this.MotorName = null;
                }
                else
                {
                    // The motor serial uses the same year/month/number padding as the older drive
                    // format.
                    this.MotorSn = Convert.ToString(motorModelDb.Year).PadLeft(2, '0') + Convert.ToString(motorModelDb.Month).PadLeft(2, '0') + Convert.ToString(motorModelDb.Number).PadLeft(4, '0');
                    this.MotorName = motorModelDb.Name;
                }

                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 读取驱动器出厂计数器
        /// </summary>
        /// <param name="count">用于返回驱动器出厂计数器</param>
        /// <returns>成功读取到驱动器出厂计数器返回true 否则返回false</returns>
        public bool GetRegCounter(out Int32 count)
        {
            // The factory counter is read as an ordinary parameter, addressed by its assortment
            // and number. On failure, count is set to -1, which matches RegCount's initial value.
            ParameterEntry pe = new ParameterEntry();
            pe.Assortment = 11;
            pe.No = 22;
            if (!pe.ReceiveValue())
            {
                count = -1;
                return false;
            }
            count = pe.Value;
            return true;
        }

        /// <summary>
        /// 硬件版本类型
        /// </summary>
        public enum HardVersion
        {
            /// <summary>
            /// 未知
            /// </summary>
            Unknown = 0,

            /// <summary>
            /// Boot
            /// </summary>
            Boot = 1,

            /// <summary>
            /// Dsp版本1.41以下
            /// </summary>
            Dsp_1_41_Below = 2,

            /// <summary>
            /// Dsp版本1.41以上
            /// </summary>
            Dsp_1_41_Above = 3
        }

        // 驱动器出厂计数器
        public int RegCount = -1;
    }
}
