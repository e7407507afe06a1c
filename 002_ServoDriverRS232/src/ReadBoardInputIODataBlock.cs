/*
 * Receives the board's input port state. The receive override reads one byte into PortValue, then
 * lets the DataBlock2 base finish handling the reply.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 表示<see cref="CommunicationCodes"/>指示的读取相关数据块
    /// </summary>
    public class ReadBoardInputIODataBlock : DataBlock2
    {
        /// <summary>
        /// 用来标记输入端口值
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int PortValue
        {
            get;
            set;
        }
        public ReadBoardInputIODataBlock()
            : base(1, 2, 0, CommunicationCodes.TestBoardInputIO, true)
        {

        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {
            // Only one byte is read, so PortValue always stays between 0 and 255.
            this.PortValue = bufferRead.ReadByte();

            return base.OnReceiverCommand(bufferRead);
        }
    }
}
