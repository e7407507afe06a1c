/*
 * Builds one firmware-upgrade frame of flag byte, valid-length byte and 192 content bytes, 194 in
 * all, with setters for this block's timeouts.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ServoDriverRS232
{
    /// <summary>
    /// 在线升级硬件程序
    /// </summary>
    public class UpgradeHardwareProgramDataBlock : DataBlock
    {
        public UpgradeHardwareProgramDataBlock()
            : base(194, 1, 0,CommunicationCodes.UpgradeProgram, true)
        {
            ByteContent = new byte[192];
        }

        public byte[] ByteContent { get; set; }

        public Byte Flag { get; set; }

        public Byte ValidLength { get; set; }

        public void SetWriteTimeout(int tm)
        {
            this.WriteTimeout = tm;
        }

        public void SetReadTimeout(int tm)
        {
            this.ReadTimeout = tm;
        }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            bufferWrite.WriteByte(Flag);
            bufferWrite.WriteByte(ValidLength);
            // The whole array is sent whatever ValidLength says, so it must stay 192 bytes long.
            for (int i = 0; i < ByteContent.Length; i++)
            {
                bufferWrite.WriteByte(ByteContent[i]);
            }
        }

    }
}
