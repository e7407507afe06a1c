/*
 * Sends a board output setting. The send override writes the selected port and then its value, one
 * byte each and in that order, before the base adds its own part.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 表示<see cref="CommunicationCodes"/>指示的读取相关数据块
    /// </summary>
    public class SetBoardOutputIODataBlock : DataBlock2
    {
        /// <summary>
        /// 用来标记选择的接口
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int SelectedPort
        {
            get;
            set;
        }

        /// <summary>
        /// 用来标记接口是否接收
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int PortValue
        {
            get;
            set;
        }

        public SetBoardOutputIODataBlock()
            : base(3, 1, 0, CommunicationCodes.TestBoardOutputIO, true)
        {
        }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // Each int is cast to byte, so only its low 8 bits are sent; for example, 300 goes out
            // as 44.
            bufferWrite.WriteByte((byte)SelectedPort);
            bufferWrite.WriteByte((byte)PortValue);

            base.OnSendCommand(bufferWrite);
        }
    }
}
