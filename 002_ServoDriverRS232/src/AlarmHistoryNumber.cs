/*
 * Sequential-layout struct pairing a major and a minor alarm history number.
 */
using System.Runtime.InteropServices;

namespace ServoDriverRS232
{
    [StructLayout(LayoutKind.Sequential)]
    public struct AlarmHistoryNumber
    {
        public int Major;
        public int Minor;
    }
}
