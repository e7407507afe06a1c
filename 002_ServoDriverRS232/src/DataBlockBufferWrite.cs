/*
 * Builds an outgoing frame in a fixed-size array. Length counts the written bytes and is also the
 * next write position. Multi-byte values go in low byte first. WriteCheckSum closes the frame, and
 * Clear must run before the buffer is reused.
 */
using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// 发送数据结构
    /// </summary>
    public class DataBlockBufferWrite : IBufferWrite
    {
        public DataBlockBufferWrite()
            : this(256) { }

        public DataBlockBufferWrite(int capacity)
        {
            this.Buffer = new Byte[capacity];
        }

        /// <summary>
        /// 有效数据长度
        /// </summary>
        public int Length { get; protected set; }

        /// <summary>
        /// 内存缓冲
        /// </summary>
        public Byte[] Buffer { get; private set; }


        #region IBufferWrite Members

        public void WriteByte(byte value)
        {
            // There is no capacity check; writing past the array throws IndexOutOfRangeException.
            this.Buffer[this.Length++] = value;
        }

        public void WriteInt16(Int16 value)
        {
            // Low byte first: 0x1234 writes 0x34, then 0x12.
            this.Buffer[this.Length++] = (Byte)value;
            this.Buffer[this.Length++] = (Byte)(value >> 8);
        }

        public void WriteInt32(Int32 value)
        {
            this.Buffer[this.Length++] = (Byte)value;
            this.Buffer[this.Length++] = (Byte)(value >> 8);
            this.Buffer[this.Length++] = (Byte)(value >> 16);
            this.Buffer[this.Length++] = (Byte)(value >> 24);
        }

        #endregion


        #region IDataBlockBufferWrite Members

        /// <summary>
        /// 清除缓冲
        /// </summary>
        public void Clear()
        {
            this.Length = 0;
            Array.Clear(this.Buffer, 0, this.Buffer.Length);
        }

        /// <summary>
        /// 写入校验码
        /// </summary>
        public void WriteCheckSum()
        {
            Byte sum = 0;
            // Sums only the Length written bytes, then appends the negated sum and raises Length
            // by one; the array needs a free slot for it.
            for (int i = 0; i < this.Length; i++)
            {
                sum += this.Buffer[i];
            }

            this.WriteByte((Byte)(~sum + 1));
        }

        #endregion

        public override String ToString()
        {
            String s = String.Empty;
            // Lists the whole array in decimal, unwritten zero bytes included, each followed by a
            // space.
            foreach (Byte b in this.Buffer)
            {
                s += b + " ";
            }
            return s;
        }
    }
}
