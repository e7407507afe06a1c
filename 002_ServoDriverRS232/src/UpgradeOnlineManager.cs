/*
 * Writes a file of hex text to hardware over the USB link. The file is decoded to bytes, and the
 * first 16 bytes go as one block with a long read timeout. The rest follows in blocks of up to 192
 * bytes with a short one. All blocks go through one shared UpgradeHardwareProgramDataBlock, held
 * under a monitor lock for the whole transfer. UpdateGrade, FileIndex and TotalLenth are public
 * and track the stage and position.
 */
using System;
using System.Text;
using System.IO;

namespace ServoDriverRS232
{
    public partial class UpgradeOnlineManager
    {
        public HwUpdateGrade UpdateGrade;
        /// <summary>
        /// FileIndex / TotalLenth gives the share sent so far, counted at the start of the current
        /// block.
        /// </summary>
        public int TotalLenth;
        public int FileIndex;
        public HardwareUpdateStatus WriteContentToHardware(string programFile, int flag)
        {
            FileInfo fileInfo = new FileInfo(programFile);
            // Two hex characters make one byte, so a file of 448 characters fills 224 bytes.
            byte[] content = new byte[fileInfo.Length / 2];

            if (GetFileData(programFile, content) == false)
            {
                return HardwareUpdateStatus.InvalidFile;
            }
            FileIndex = 0;
            TotalLenth = content.Length;
            // An empty file passes GetFileData, because 0 is a multiple of 32, so it is rejected
            // here.
            if (content.Length == 0)
            {
                return HardwareUpdateStatus.InvalidFile;
            }
            // The link is closed after each image, so a second image (FPGA after DSP) opens the same device again.
            if (!USBCommunicate.IsOpen && !USBCommunicate.Open())
            {
                return HardwareUpdateStatus.InvalidChanel;
            }
            int count = 0;
            UpgradeHardwareProgramDataBlock uhpd = this.uhpd;
            bool lockTaken = false;
            try
            {
                // lockTaken makes sure the finally block releases the lock only if it was actually
                // acquired.
                System.Threading.Monitor.Enter(uhpd, ref lockTaken);
                this.UpdateGrade = HwUpdateGrade.Erasing;
                // GetFileData only accepts lengths that are multiples of 32 characters, so content
                // holds at least 16 bytes and this copy stays in range.
                for (count = 0; count < 16; count++)
                {
                    this.uhpd.ByteContent[count] = content[count];
                }
                this.uhpd.Flag = (byte)flag;
                this.uhpd.ValidLength = 16;
                this.uhpd.SetReadTimeout(25000);
                if (!this.uhpd.Update())
                {
                    this.UpdateGrade = HwUpdateGrade.Finish;
                    return HardwareUpdateStatus.EraseError;
                }
                this.UpdateGrade = HwUpdateGrade.FileSending;
                this.uhpd.SetReadTimeout(500);
                int tempLength = 192;
                int validLength;
                // Example with 224 bytes: one block at index 16 of 192 bytes, then one at 208 of
                // 16 bytes. FileIndex is set to 16 and then 208.
                for (int index = 16; index < content.Length; index += validLength)
                {
                    FileIndex = index;
                    if (content.Length - index < tempLength)
                    {
                        validLength = content.Length - index;
                    }
                    else
                    {
                        validLength = tempLength;
                    }
                    count = 0;
                    while (count < validLength)
                    {
                        this.uhpd.ByteContent[count] = content[index + count];
                        count++;
                    }
                    this.uhpd.ValidLength = (byte)validLength;
                    this.uhpd.Flag = (byte)flag;
                    if (!this.uhpd.Update())
                    {
                        USBCommunicate.Close();
                        this.UpdateGrade = HwUpdateGrade.Finish;
                        return HardwareUpdateStatus.Failed;
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(uhpd);
                }
            }
            USBCommunicate.Close();
            this.UpdateGrade = HwUpdateGrade.Finish;
            return HardwareUpdateStatus.Success;
        }

        /// <summary>
        /// Decodes ASCII hex pairs into outBuffer, and rejects a file whose length is not a
        /// multiple of 32 or that holds a character that is not a hex digit.
        /// </summary>
        private bool GetFileData(string path, byte[] outBuffer)
        {
            // AllowHexSpecifier accepts upper- and lower-case digits but rejects spaces and line
            // breaks, so the file must be unbroken hex text.
            FileStream hexFile = new FileStream(path, FileMode.Open, FileAccess.Read);
            if (hexFile.Length % 32L != 0)
            {
                hexFile.Close();
                return false;
            }
            byte[] data = new byte[hexFile.Length];
            hexFile.Read(data, 0, data.Length);
            // The length is even, so every pair is complete. outBuffer must hold at least half the
            // file's length.
            for (int i = 0; i < hexFile.Length; i = i + 2)
            {
                string ss = System.Text.Encoding.ASCII.GetString(data, i, 2);
                byte value;
                if (!byte.TryParse(ss, System.Globalization.NumberStyles.AllowHexSpecifier, null, out value))
                {
                    hexFile.Close();
                    return false;
                }
                outBuffer[i / 2] = value;
            }
            hexFile.Close();

            return true;
        }

        /// <summary>
        /// InvalidFile covers decode failures and empty input, InvalidChanel a link that cannot be
        /// opened, EraseError a rejected first block, and Failed a rejected later block.
        /// </summary>
        public enum HardwareUpdateStatus
        {
            InvalidFile,
            InvalidChanel,
            EraseError,
            Failed,
            Success
        }

        public enum HwUpdateGrade
        {
            Start,
            Erasing,
            FileSending,
            Finish,
            /// <summary>
            /// 未开始升级
            /// </summary>
            Idle,
            /// <summary>
            /// None and Idle share one value, so a switch cannot have a case for both.
            /// </summary>
            None = Idle
        }

        /// <summary>
        /// A single instance is reused for every block, and it doubles as the lock object.
        /// </summary>
        private UpgradeHardwareProgramDataBlock uhpd=new UpgradeHardwareProgramDataBlock();
    }
}
