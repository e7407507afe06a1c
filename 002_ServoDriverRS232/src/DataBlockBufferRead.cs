/*
 * Holds a received frame and reads it in order. The index starts at -1 and each read
 * pre-increments it, so the first ReadByte returns byte 0. Clear zeroes the bytes and rewinds.
 * GetCheckSum and Check treat the last byte as the checksum of all the others.
 */
using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// 接收数据结构
    /// </summary>
    public class DataBlockBufferRead : IBufferRead
    {
        private Int32 index = -1;

        public DataBlockBufferRead()
            : this(256) { }

        public DataBlockBufferRead(Int32 capacity)
        {
            this.Buffer = new Byte[capacity];
        }

        /// <summary>
        /// 内存缓冲
        /// </summary>
        public Byte[] Buffer { get; private set; }


        #region IBufferRead Members

        public byte ReadByte()
        {
            try
            {
                // Past the end, the catch steps back, so the last byte is returned again and the
                // position stays on it.
                this.index++;
                return this.Buffer[this.index];
            }
            catch
            {
                this.index--;
                return this.Buffer[this.index];
            }
        }

        public Int16 ReadInt16()
        {
            // Low byte first: 0x34, 0x12 gives 0x1234, and 0xFF, 0xFF gives -1 after the Int16
            // cast. Unlike ReadByte, this has no end-of-buffer catch.
            return (Int16)(this.Buffer[++this.index] | this.Buffer[++this.index] << 8);
        }

        public Int32 ReadInt32()
        {
            return this.Buffer[++this.index] |
                this.Buffer[++this.index] << 8 |
                this.Buffer[++this.index] << 16 |
                this.Buffer[++this.index] << 24;
        }
        #endregion


        #region IDataBlockBufferWrite Members

        /// <summary>
        /// 清除缓冲
        /// </summary>
        public void Clear()
        {
            this.index = -1;
            Array.Clear(this.Buffer, 0, this.Buffer.Length);
        }

        /// <summary>
        /// 获取错误
        /// </summary>
        /// <returns></returns>
        public byte GetErrorCode()
        {
            // Second-to-last byte, the slot just before the checksum.
            return this.Buffer[this.Buffer.Length - 2];
        }

        /// <summary>
        /// 获取校验码
        /// </summary>
        /// <returns></returns>
        public Byte GetCheckSum()
        {
            Byte sum = 0;
            for (int i = 0; i < this.Buffer.Length - 1; i++)
            {
                sum += this.Buffer[i];
            }

            // Two's complement of the sum of all bytes except the last; bytes 3, 1, 5 sum to 9,
            // giving 247.
            return (Byte)(~sum + 1);
        }

        /// <summary>
        /// 检测
        /// </summary>
        /// <returns></returns>
        public bool Check()
        {
            return this.GetCheckSum() == this.Buffer[this.Buffer.Length - 1];
        }

        #endregion

        public override String ToString()
        {
            String s = String.Empty;
            foreach (Byte b in this.Buffer)
            {
                s += b + " ";
            }
            return s;
        }
    }
}
