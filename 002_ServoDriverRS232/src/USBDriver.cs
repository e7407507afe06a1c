/*
 * Static helpers over the device manager. They switch matching hardware entries on or off, count
 * the hardware table and register a handle for device-interface notifications of one interface
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ServoDriverRS232
{
    public class USBDriver
    {
        static int DBT_DEVTYP_DEVICEINTERFACE = 5; 
        public static bool SetUsbDriverEnableStatus(bool bStatus)
        {
            System.Collections.IList hardwareTable = ServoDriverRS232.DeviceManager.GetHardwareTable();
            foreach (DeviceManager.HardwareInfo info in hardwareTable)
            {
                // Every entry whose name contains this text is switched, and the method returns
                // true whatever SetEnabled does.
                if (info.DeviceName.Contains("USBXpress Device"))
                {
                    info.SetEnabled(bStatus);
                }
            }

            return true;
        }

        public static int GetUSBCount()
        {
            System.Collections.IList hardwareTable = ServoDriverRS232.DeviceManager.GetHardwareTable();
            // Counts all hardware-table entries, not only the ones matched by name above.
            return hardwareTable.Count;
        }

        public static IntPtr RegisterDeviceNotification(IntPtr handle)
        {
            // dbcc_size must equal the marshalled struct size. The class GUID restricts
            // notifications to that one interface class.
            DeviceManager.DEV_BROADCAST_DEVICEINTERFACE devBroadcastDeviceInterface = new DeviceManager.DEV_BROADCAST_DEVICEINTERFACE();
            int size = Marshal.SizeOf(devBroadcastDeviceInterface);
            devBroadcastDeviceInterface.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;
            devBroadcastDeviceInterface.dbcc_reserved = 0;
            devBroadcastDeviceInterface.dbcc_size = size;
            devBroadcastDeviceInterface.dbcc_classguid = new Guid(0x3c5e1462, 0x5695, 0x4e18, 0x87, 0x6b, 0xf3, 0xf3, 0xd0, 0x8a, 0xaf, 0x18);
            // Passes flags 0, which the Win32 call reads as meaning the handle is a window handle.
            return ServoDriverRS232.DeviceManager.RegisterDeviceNotification(handle, devBroadcastDeviceInterface, 0);
        }

        public static void UnRegisterDeviceNotification(IntPtr handle)
        {
            ServoDriverRS232.DeviceManager.UnregisterDeviceNotification(handle);
        }
    }
}
