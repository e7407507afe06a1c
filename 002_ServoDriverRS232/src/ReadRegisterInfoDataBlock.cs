using System;
using System.Text;

namespace ServoDriverRS232
{
    /// <summary>
    /// 读取受限制时间和客户缩写 (组 1 模式 6，0x61)
    /// </summary>
    [CommuicationCommand(Text = "读取驱动器注册信息")]
    public class ReadRegisterInfoDataBlock : DataBlock
    {
        /// <summary>
        /// 剩余运行时间 (小时)，65535 表示永久
        /// </summary>
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public Int32 LeftTime { get; set; }
        /// <summary>
        /// 客户缩写，8 字节 ASCII，不足以 '\0' 补齐
        /// </summary>
        [CommuicationDirection(CommuicationDirection.Receiver)]
        public string CompanyCode { get; set; }

        /// <summary>
        /// The reply is LeftTime (2 bytes) and the 8-byte company code: 10 bytes plus the error byte.
        /// </summary>
        public ReadRegisterInfoDataBlock()
            : base(0, 11, 0, CommunicationCodes.MakeCommand(1, 6), false)
        {
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            this.LeftTime = (ushort)bufferRead.ReadInt16();
            byte[] bBuf = new byte[8];
            for (int i = 0; i < bBuf.Length; i++)
            {
                bBuf[i] = bufferRead.ReadByte();
            }
            this.CompanyCode = Encoding.ASCII.GetString(bBuf);
            return true;
        }
    }
}
