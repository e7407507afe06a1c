/*
 * Sequential-layout struct of three bytes named Max, Min and Dbg.
 */
using System.Runtime.InteropServices;

namespace ServoDriverRS232
{
    [StructLayout(LayoutKind.Sequential)]
    public struct DspReader
    {
        public byte Max;
        public byte Min;
        public byte Dbg;
    }
}
