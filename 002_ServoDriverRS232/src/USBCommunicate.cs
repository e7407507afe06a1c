using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace ServoDriverRS232
{
    /// <summary>
    /// 驱动器通讯通道
    /// Talks to the drive through the USBXpress library SiUSBXp.dll. Devices are chosen by a
    /// 1-based index: index 1 is USBXpress device 0.
    /// </summary>
    public static class USBCommunicate
    {
        #region SiUSBXp.dll

        private const int SI_SUCCESS = 0x00;
        private const int SI_READ_TIMED_OUT = 0x0D;

        [DllImport("SiUSBXp.dll")]
        private static extern int SI_GetNumDevices(ref uint numDevices);

        [DllImport("SiUSBXp.dll")]
        private static extern int SI_Open(uint deviceNum, ref IntPtr handle);

        [DllImport("SiUSBXp.dll")]
        private static extern int SI_Close(IntPtr handle);

        [DllImport("SiUSBXp.dll")]
        private static extern int SI_SetTimeouts(uint readTimeout, uint writeTimeout);

        [DllImport("SiUSBXp.dll")]
        private static extern int SI_FlushBuffers(IntPtr handle, byte flushTransmit, byte flushReceive);

        [DllImport("SiUSBXp.dll")]
        private static extern int SI_Write(IntPtr handle, byte[] buffer, uint bytesToWrite, ref uint bytesWritten, IntPtr overlapped);

        [DllImport("SiUSBXp.dll")]
        private static extern int SI_Read(IntPtr handle, [Out] byte[] buffer, uint bytesToRead, ref uint bytesReturned, IntPtr overlapped);

        #endregion

        #region 字段

        /// <summary>
        /// Held for a whole exchange, and by Open and Close, so one request and its reply are
        /// never interleaved with another.
        /// </summary>
        private static readonly object channelLock = new object();
        private static IntPtr handle = IntPtr.Zero;
        private static int openIndex = 1;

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
        /// 打开驱动器
        /// Opens device index (1-based); 0 opens the device opened last (device 1 before any). If
        /// that device is already open it stays open; another open device is closed first.
        /// </summary>
        public static bool Open(int index = 0)
        {
            lock (channelLock)
            {
                index = index == 0 ? openIndex : index;
                if (handle != IntPtr.Zero && openIndex == index)
                {
                    return true;
                }
                CloseHandle();
                IntPtr device = IntPtr.Zero;
                if (index < 1 || SI_Open((uint)(index - 1), ref device) != SI_SUCCESS)
                {
                    return false;
                }
                handle = device;
                openIndex = index;
                return true;
            }
        }

        /// <summary>
        /// 关闭驱动器; closing a closed channel does nothing.
        /// </summary>
        public static void Close()
        {
            lock (channelLock)
            {
                CloseHandle();
            }
        }

        /// <summary>
        /// 已连接的USB设备数量
        /// </summary>
        public static int GetUSBDeviceNumber()
        {
            uint count = 0;
            if (SI_GetNumDevices(ref count) != SI_SUCCESS)
            {
                return 0;
            }
            return (int)count;
        }

        /// <summary>
        /// 发送命令并接收回复
        /// Sends the whole send buffer and reads exactly receive.Buffer.Length bytes into
        /// receive.Buffer. Returns false on any failure or when the reply is not complete within
        /// readTimeout milliseconds.
        /// </summary>
        public static bool SendAndReceiveBlockData(DataBlockBufferWrite send, DataBlockBufferRead receive, int readTimeout, int writeTimeout)
        {
            lock (channelLock)
            {
                return Exchange(handle, send, receive, readTimeout, writeTimeout);
            }
        }

        /// <summary>
        /// 在工作线程中执行
        /// Runs work on a worker thread; waits for it to finish only when wait is true.
        /// </summary>
        public static void DoWorkItemThread(Func<bool> work, bool wait)
        {
            Task<bool> task = Task.Factory.StartNew(work);
            if (wait)
            {
                task.Wait();
            }
        }

        /// <summary>
        /// One exchange on an open device. The caller holds the lock of its channel. Stale input,
        /// such as a late reply to an attempt that timed out, is discarded before the write.
        /// </summary>
        internal static bool Exchange(IntPtr device, DataBlockBufferWrite send, DataBlockBufferRead receive, int readTimeout, int writeTimeout)
        {
            if (device == IntPtr.Zero)
            {
                return false;
            }
            if (SI_SetTimeouts((uint)readTimeout, (uint)writeTimeout) != SI_SUCCESS
                || SI_FlushBuffers(device, 1, 1) != SI_SUCCESS)
            {
                return false;
            }

            uint written = 0;
            if (SI_Write(device, send.Buffer, (uint)send.Buffer.Length, ref written, IntPtr.Zero) != SI_SUCCESS
                || written != send.Buffer.Length)
            {
                return false;
            }

            // The reply is copied into the existing buffer, whose length is the reply length.
            receive.Clear();
            byte[] target = receive.Buffer;
            byte[] chunk = new byte[target.Length];
            int count = 0;
            Stopwatch watch = Stopwatch.StartNew();
            while (count < target.Length)
            {
                uint read = 0;
                int status = SI_Read(device, chunk, (uint)(target.Length - count), ref read, IntPtr.Zero);
                if (status != SI_SUCCESS && status != SI_READ_TIMED_OUT)
                {
                    return false;
                }
                Array.Copy(chunk, 0, target, count, (int)read);
                count += (int)read;
                if (count < target.Length && watch.ElapsedMilliseconds >= readTimeout)
                {
                    return false;
                }
            }
            return true;
        }

        private static void CloseHandle()
        {
            if (handle != IntPtr.Zero)
            {
                SI_Close(handle);
                handle = IntPtr.Zero;
            }
        }

        #endregion
    }
}
