namespace ServoDriverRS232
{
    /// <summary>
    /// 表示<see cref="CommunicationCodes"/>指示的读取相关数据块
    /// </summary>
    public class ReadDirectCurrentFromBoardDataBlock : DataBlock2
    {
        /// <summary>
        /// 用来标记电压
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public short ReadVoltage
        {
            get;
            set;
        }

        /// <summary>
        /// 用来标记电流
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public short ReadCurrent
        {
            get;
            set;
        }

        /// <summary>
        /// 用来标记故障码
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public byte ErrorCode
        {
            get;
            set;
        }

        public ReadDirectCurrentFromBoardDataBlock()
            : base(0, 5, 0, CommunicationCodes.TestReadFromBoard, true)
        {
        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // Voltage is read before current, so the two Int16 fields must stay in this order to
            // match the reply layout.
            this.ReadVoltage = bufferRead.ReadInt16();
            this.ReadCurrent = bufferRead.ReadInt16();

            // The base handler runs only after both fields are read, so it sees the buffer
            // positioned past the four bytes taken here.
            return base.OnReceiverCommand(bufferRead);
        }

        /// <summary>
        /// The fifth byte of the reply is the error byte that DataBlock2 reads after the payload;
        /// it is kept as the board's fault code.
        /// </summary>
        protected override bool OnErrorCommand(byte errorCode)
        {
            this.ErrorCode = errorCode;
            return base.OnErrorCommand(errorCode);
        }
    }
}
