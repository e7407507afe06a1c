/*
 * Contract for writing a single byte and 16- and 32-bit integers.
 */
namespace ServoDriverRS232
{
    public interface IBufferWrite
    {
        void WriteByte(byte value);

        void WriteInt16(short value);

        void WriteInt32(int Value);
    }
}
