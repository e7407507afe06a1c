/*
 * Wraps Windows SetupAPI and user32 calls to enumerate present devices, enable or disable a
 * device, and register or unregister device-interface notifications. GetHardwareTable opens one
 * device-information set and wraps each enumerated device in a HardwareInfo. Each HardwareInfo
 * keeps that set's handle and its own copy of the device's SP_DEVINFO_DATA. SetEnabled later
 * passes both back to the class installer, so the set must stay open as long as a returned entry
 * may be toggled. The notification methods forward straight to the native calls.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Text;

namespace ServoDriverRS232
{
    /// <summary>
    /// Windows 设备管理：列出设备、启用或禁用设备、注册设备插拔通知
    /// </summary>
    public class DeviceManager
    {
        #region Define Const
        /// <summary>
        /// Flags for SetupDiGetClassDevs; GetHardwareTable combines them to list currently present
        /// devices of every setup class.
        /// </summary>
        private const int DIGCF_PRESENT = 0x02;
        private const int DIGCF_ALLCLASSES = 0x04;
        /// <summary>
        /// Registry property selector for the device description text.
        /// </summary>
        private const int SPDRP_DEVICEDESC = 0x00;
        private const int DIF_PROPERTYCHANGE = 0x12;
        /// <summary>
        /// State changes for a DIF_PROPERTYCHANGE request; the global scope flag applies the change
        /// to all hardware profiles.
        /// </summary>
        private const int DICS_ENABLE = 1;
        private const int DICS_DISABLE = 2;
        private const int DICS_FLAG_GLOBAL = 1;
        #endregion

        #region Define Struct
        /// <summary>
        /// 设备接口通知过滤器
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class DEV_BROADCAST_DEVICEINTERFACE
        {
            /// <summary>
            /// Sequential layout keeps the fields in native order, and because this is a class it
            /// is marshalled by reference, so the native call receives a pointer to it.
            /// </summary>
            public int dbcc_size;
            public int dbcc_devicetype;
            public int dbcc_reserved;
            public Guid dbcc_classguid;
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct SP_DEVINFO_DATA
        {
            /// <summary>
            /// cbSize must hold Marshal.SizeOf of this struct before SetupAPI will fill it.
            /// </summary>
            public int cbSize;
            public Guid ClassGuid;
            public int DevInst;
            public IntPtr Reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SP_PROPCHANGE_PARAMS
        {
            public int cbSize;
            public int InstallFunction;
            public int StateChange;
            public int Scope;
            public int HwProfile;
        }
        #endregion

        #region Define Class
        /// <summary>
        /// 一个设备
        /// </summary>
        public class HardwareInfo
        {
            private IntPtr deviceInfoSet;
            private SP_DEVINFO_DATA deviceInfoData;

            internal HardwareInfo(IntPtr deviceInfoSet, SP_DEVINFO_DATA deviceInfoData, string deviceName)
            {
                this.deviceInfoSet = deviceInfoSet;
                this.deviceInfoData = deviceInfoData;
                this.DeviceName = deviceName;
            }

            /// <summary>
            /// 设备描述
            /// </summary>
            public string DeviceName { get; private set; }

            /// <summary>
            /// 启用或禁用设备
            /// </summary>
            public bool SetEnabled(bool enable)
            {
                SP_PROPCHANGE_PARAMS param = new SP_PROPCHANGE_PARAMS();
                // The first two fields form the class-install header that SetupAPI reads, so
                // cbSize is the header's size: two 4-byte ints, 8 bytes, not the whole struct.
                param.cbSize = 8;
                param.InstallFunction = DIF_PROPERTYCHANGE;
                param.StateChange = enable ? DICS_ENABLE : DICS_DISABLE;
                param.Scope = DICS_FLAG_GLOBAL;
                // The install parameters are attached to the device first and the class installer
                // then applies them; if attaching fails the installer is not called.
                if (!SetupDiSetClassInstallParams(this.deviceInfoSet, ref this.deviceInfoData, ref param, Marshal.SizeOf(param)))
                {
                    return false;
                }
                return SetupDiCallClassInstaller(DIF_PROPERTYCHANGE, this.deviceInfoSet, ref this.deviceInfoData);
            }
        }
        #endregion

        #region Define Function
        /// <summary>
        /// 列出当前存在的所有设备 (HardwareInfo)
        /// </summary>
        public static IList GetHardwareTable()
        {
            ArrayList table = new ArrayList();
            IntPtr deviceInfoSet = SetupDiGetClassDevs(IntPtr.Zero, null, IntPtr.Zero, DIGCF_ALLCLASSES | DIGCF_PRESENT);
            // Both zero and -1 (INVALID_HANDLE_VALUE) mean the set could not be opened; an empty
            // list is returned in that case.
            if (deviceInfoSet == IntPtr.Zero || deviceInfoSet == new IntPtr(-1))
            {
                return table;
            }
            SP_DEVINFO_DATA data = new SP_DEVINFO_DATA();
            data.cbSize = Marshal.SizeOf(data);
            StringBuilder name = new StringBuilder(256);
            // Indices run from 0 until enumeration returns false at the end of the set.
            for (int i = 0; SetupDiEnumDeviceInfo(deviceInfoSet, i, ref data); i++)
            {
                int type, size;
                // Resetting the shared buffer means a failed description read leaves an empty name
                // rather than the previous device's.
                name.Length = 0;
                SetupDiGetDeviceRegistryProperty(deviceInfoSet, ref data, SPDRP_DEVICEDESC, out type, name, name.Capacity, out size);
                // data is a struct, so each entry gets its own copy even though the loop reuses
                // the same variable.
                table.Add(new HardwareInfo(deviceInfoSet, data, name.ToString()));
            }
            return table;
        }

        /// <summary>
        /// 注册设备插拔通知
        /// </summary>
        public static IntPtr RegisterDeviceNotification(IntPtr handle, DEV_BROADCAST_DEVICEINTERFACE filter, int flags)
        {
            return RegisterDeviceNotificationNative(handle, filter, flags);
        }

        /// <summary>
        /// 注销设备插拔通知
        /// </summary>
        public static bool UnregisterDeviceNotification(IntPtr handle)
        {
            return UnregisterDeviceNotificationNative(handle);
        }
        #endregion

        #region Native
        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SetupDiGetClassDevs(IntPtr classGuid, string enumerator, IntPtr hwndParent, int flags);

        [DllImport("setupapi.dll")]
        private static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, int memberIndex, ref SP_DEVINFO_DATA deviceInfoData);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData,
            int property, out int propertyRegDataType, StringBuilder propertyBuffer, int propertyBufferSize, out int requiredSize);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern bool SetupDiSetClassInstallParams(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData,
            ref SP_PROPCHANGE_PARAMS classInstallParams, int classInstallParamsSize);

        [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
        private static extern bool SetupDiCallClassInstaller(int installFunction, IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData);

        [DllImport("user32.dll", EntryPoint = "RegisterDeviceNotification", CharSet = CharSet.Auto)]
        private static extern IntPtr RegisterDeviceNotificationNative(IntPtr recipient, DEV_BROADCAST_DEVICEINTERFACE notificationFilter, int flags);

        [DllImport("user32.dll", EntryPoint = "UnregisterDeviceNotification")]
        private static extern bool UnregisterDeviceNotificationNative(IntPtr handle);
        #endregion
    }
}
