/*
 * Sequential-layout struct pairing a category with a number inside it.
 */
using System.Runtime.InteropServices;

namespace ServoDriverRS232
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ParameterCategoryNo
    {
        public int Category;
        public int No;
    }
}
