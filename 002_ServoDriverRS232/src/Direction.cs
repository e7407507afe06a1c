/*
 * Byte-sized direction code: None 0x00, Negative 0x01, Positive 0x02.
 */
namespace ServoDriverRS232
{
    public enum Direction : byte
    {
        None = 0x00,
        Negative = 0x01,
        Positive = 0x02
    }
}
