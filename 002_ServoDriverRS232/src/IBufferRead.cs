/*
 * Contract for reading a single byte and 16- and 32-bit integers.
 */
namespace ServoDriverRS232
{
    public interface IBufferRead
    {
        byte ReadByte();

        int ReadInt32();

        short ReadInt16();
    }
}
