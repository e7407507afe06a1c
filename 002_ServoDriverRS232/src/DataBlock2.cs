/*
 * Same exchange as DataBlock, but over USBCommunicate2 with "DataBlock2" as the log source. The
 * constructor sizes both buffers and may build the send frame. Update sends that frame and
 * validates the reply through ProcessingReceiverCommand. The same subclass hooks apply:
 * OnSendCommand, OnReceiverCommand and OnErrorCommand. Dynamic generation rebuilds the frame on
 * each Update call instead of once at construction.
 */
using System;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// pc
    /// 通讯数据块
    /// </summary>
    public class DataBlock2 : IUpdateDevice
    {
        /// <summary>
        /// 动态生成发送命令
        /// </summary>
        public bool DynamicGenerationSendCommand { get; protected set; }
        /// <summary>
        /// 发送命名块内容长度
        /// </summary>
        public byte SendNumOfDataBlock { get; protected set; }
        /// <summary>
        /// 接收到的块内容长度
        /// </summary>
        public byte ReceiverNumOfDataBlock { get; protected set; }
        /// <summary>
        /// Set from the reply just before OnErrorCommand runs, so it also holds codes that the
        /// check rejects.
        /// </summary>
        public byte ReceiverErrorCode { get; protected set; }
        /// <summary>
        /// 轴
        /// </summary>
        public byte Axis { get; set; }
        /// <summary>
        /// 命令
        /// </summary>
        public byte Command { get; protected set; }


        protected Int32 ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; }
        }

        protected Int32 WriteTimeout
        {
            get { return writeTimeout; }
            set { writeTimeout = value; }
        }
        private Int32 readTimeout = 500;
        private Int32 writeTimeout = 500;

        private DataBlockBufferWrite sendBuffer;
        private DataBlockBufferRead receiverBuffer;

        /// <param name="dynamicGenerationSendCommand">是否是动态产生命令</param>
        public DataBlock2(Byte sendNumOfDataBlock, Byte receiverNumOfDataBlock, Byte axis, Byte command,
            Boolean dynamicGenerationSendCommand = false)
        {
            this.SendNumOfDataBlock = sendNumOfDataBlock;
            this.ReceiverNumOfDataBlock = receiverNumOfDataBlock;

            // Content length plus three header bytes and one checksum byte; with
            // receiverNumOfDataBlock 5 the reply buffer holds 9 bytes.
            this.sendBuffer = new DataBlockBufferWrite(sendNumOfDataBlock + 4);
            this.receiverBuffer = new DataBlockBufferRead(receiverNumOfDataBlock + 4);

            this.Axis = axis;
            this.Command = command;
            this.DynamicGenerationSendCommand = dynamicGenerationSendCommand;
            // The virtual OnSendCommand runs inside BuildSendCommand before a derived constructor
            // body, so fields set there are not yet visible to it.
            if (!this.DynamicGenerationSendCommand)
            {
                this.BuildSendCommand();
            }
        }

        /// <summary>
        /// 装配待发送命令
        /// </summary>
        protected void BuildSendCommand()
        {
            this.sendBuffer.Clear();

            this.sendBuffer.WriteByte(this.SendNumOfDataBlock);
            this.sendBuffer.WriteByte(this.Axis);
            this.sendBuffer.WriteByte(this.Command);

            // The payload must fill exactly SendNumOfDataBlock bytes; an overrun throws from
            // WriteByte, and a short write moves the checksum forward.
            this.OnSendCommand(this.sendBuffer);

            // The checksum is the two's complement of the sum: header 2, 1, 32 sums to 35 and gets
            // 221, and the total is 256, which is 0 as a byte.
            this.sendBuffer.WriteCheckSum();
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="bufferWrite"></param>
        protected virtual void OnSendCommand(IBufferWrite bufferWrite)
        {
        }


        protected bool ProcessingReceiverCommand()
        {
            // Verifies the checksum of the whole received array before any field is read.
            if (!this.receiverBuffer.Check())
            {
                LogManager.WriteLog(LogLevel.Warning, "DataBlock2.ProcessingReceiverCommand", Resources.CommonDataBlock_EccError + "!");
                return false;
            }

            // Sequential reads start wherever the read position stands; it is at byte 0 only after
            // construction or Clear.
            if (this.receiverBuffer.ReadByte() != this.ReceiverNumOfDataBlock)
            {
                LogManager.WriteLog(LogLevel.Warning, "DataBlock2.ProcessingReceiverCommand", Resources.CommonDataBlock_AcceptLengths + "!");
                return false;
            }
            if (this.receiverBuffer.ReadByte() != this.Axis)
            {
                LogManager.WriteLog(LogLevel.Warning, "DataBlock2.ProcessingReceiverCommand", Resources.CommonDataBlock_AxisInconsistency + "!");
                return false;
            }
            if (this.receiverBuffer.ReadByte() != this.Command)
            {
                LogManager.WriteLog(LogLevel.Warning, "DataBlock2.ProcessingReceiverCommand",Resources.CommonDataBlock_OrdError + "!");
                return false;
            }

            if (!this.OnReceiverCommand(this.receiverBuffer))
            {
                LogManager.WriteLog(LogLevel.Warning, "DataBlock2.ProcessingReceiverCommand",Resources.CommonDataBlock_TakeOrdersHandError + "!");
                return false;
            }
           
            // The error byte is taken from wherever OnReceiverCommand stopped reading.
            if (!this.OnErrorCommand(this.ReceiverErrorCode = this.receiverBuffer.ReadByte()))
            {
                LogManager.WriteLog(LogLevel.Warning, "DataBlock2.ProcessingReceiverCommand",Resources.CommonDataBlock_ErrorCodeError + "!");
                return false;
            }

            // Passes when the byte at the current position equals the checksum, which holds when
            // reading stopped just before the last byte.
            if (this.receiverBuffer.ReadByte() != this.receiverBuffer.GetCheckSum())
            {
                LogManager.WriteLog(LogLevel.Warning, "DataBlock2.ProcessingReceiverCommand", Resources.CommonDataBlock_EccError + "!");
                return false;
            }

            return true;
        }

        protected virtual bool OnReceiverCommand(IBufferRead bufferRead)
        {
            return true;
        }

        protected virtual bool OnErrorCommand(byte errorCode)
        {
            // Rejects codes with bit 7 set: 0x80 fails, 0x7F passes.
            return (errorCode & 0x80) == 0;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public bool Update()
        {
            if (this.DynamicGenerationSendCommand)
            {
                // Runs once before the retry loop, so all four attempts send the same frame.
                this.BuildSendCommand();
            }

            //发送命令
            for (int i = 0; i < 4; i++)
            {
                // A closed port returns false at once, skipping the remaining attempts.
                if (!USBCommunicate2.IsOpen)
                {
                    return false;
                }
                if (!USBCommunicate2.SendAndReceiveBlockData(this.sendBuffer, this.receiverBuffer,
                    this.readTimeout, this.writeTimeout))
                {
                    LogManager.WriteLog(LogLevel.Warning, "DataBlock2.Update", Resources.CommonDataBlock_CpmmunicateFailed + "!");
                    // After a transport error the loop goes on; at most four attempts are made
                    // before returning false.
                    continue;
                }
                if (!this.ProcessingReceiverCommand())
                {
                    continue;
                }

                //执行一切任务成功:
                return true;
            }

            return false;
        }
    }
}
