/*
 * Reads and writes the drive's axis address through one-shot data blocks: each call builds a new
 * block and calls Update on it.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 轴地址读写 (M2 总线型驱动器)
    /// </summary>
    public static class AxisAddressManager
    {
        #region Define Function
        /// <summary>
        /// 读取驱动器轴地址；读取失败时为 0
        /// </summary>
        public static int ReadAxisAddress()
        {
            ReadAxisAddressDataBlock readAxisAddress = new ReadAxisAddressDataBlock();
            if (!readAxisAddress.Update())
            {
                return 0;
            }
            return readAxisAddress.Address;
        }

        /// <summary>
        /// 设定驱动器轴地址
        /// </summary>
        public static bool SetAxisAddress(int address)
        {
            SetAxisAddressDataBlock setAxisAddress = new SetAxisAddressDataBlock();
            // Address is assigned before Update is called, and Update's bool result is returned
            // unchanged.
            setAxisAddress.Address = address;
            return setAxisAddress.Update();
        }
        #endregion
    }
}
