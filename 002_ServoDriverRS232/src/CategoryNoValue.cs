/*
 * Sequential-layout struct carrying a category, a number within it, and a value.
 */
using System.Runtime.InteropServices;

namespace ServoDriverRS232
{
    [StructLayout(LayoutKind.Sequential)]
    public struct CategoryNoValue
    {
        public int Category;
        public int No;
        public int Value;
    }
}
