/*
 * Request block for the board's return status. Its receive override does no decoding of its own
 * and passes the buffer straight to the DataBlock2 base handling.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 表示<see cref="CommunicationCodes"/>指示的读取相关数据块
    /// </summary>
    public class ReadBoardRebackDataBlock : DataBlock2
    {
        /// <summary>
        /// 用来标记回转状态
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Receiver)]
        public int RebackStatus
        {
            get;
            set;
        }

        public ReadBoardRebackDataBlock()
            : base(1, 1, 0, CommunicationCodes.TestReturnStatusAB, true)
        {

        }

        protected override bool OnReceiverCommand(IBufferRead bufferRead)
        {

            return base.OnReceiverCommand(bufferRead);
        }
    }
}
