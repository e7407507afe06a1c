/*
 * Sequential-layout struct holding a minimum, a maximum and a value, plus a BitVector32 of
 * property bits.
 */
using System.Collections.Specialized;
using System.Runtime.InteropServices;

namespace ServoDriverRS232
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ParameterProperty
    {
        public int Min;
        public int Max;
        public int Value;
        public BitVector32 Property;
    }
}
