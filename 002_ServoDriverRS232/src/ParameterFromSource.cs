/*
 * Bit flags that combine; for example, 0x01 with 0x04 gives 0x05.
 */
using System;

namespace ServoDriverRS232
{
    [Flags]
    public enum ParameterFromSource
    {
        FactorySetting = 0x01,
        FileSetting = 0x02,
        ServoDriver = 0x04
    }
}
