using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// 测试治具通讯通道
    /// The second USBXpress device, the machine-detection fixture board, used by DataBlock2. The
    /// exchange itself is the one of USBCommunicate.
    /// </summary>
    public static class USBCommunicate2
    {
        #region 字段

        private static readonly object channelLock = new object();
        private static IntPtr handle = IntPtr.Zero;

        #endregion

        #region 属性

        /// <summary>
        /// 通讯通道是否已打开
        /// </summary>
        public static bool IsOpen
        {
            get { return handle != IntPtr.Zero; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 发送命令并接收回复, with the same contract as USBCommunicate.SendAndReceiveBlockData.
        /// </summary>
        public static bool SendAndReceiveBlockData(DataBlockBufferWrite send, DataBlockBufferRead receive, int readTimeout, int writeTimeout)
        {
            lock (channelLock)
            {
                return USBCommunicate.Exchange(handle, send, receive, readTimeout, writeTimeout);
            }
        }

        #endregion
    }
}
