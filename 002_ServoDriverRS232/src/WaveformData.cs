/*
 * Sequential-layout struct of four integers: US, Original, SmoothVal and Val.
 */
using System.Runtime.InteropServices;

namespace ServoDriverRS232
{
    [StructLayout(LayoutKind.Sequential)]
    public struct WaveformData
    {
        public int US;
        public int Original;
        public int SmoothVal;
        public int Val;
    }
}
