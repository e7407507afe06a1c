/*
 * Sends a run command. The send override writes the direction as one byte, then the speed as a
 * 16-bit value, and then defers to the DataBlock2 base.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 表示<see cref="CommunicationCodes"/>指示的读取相关数据块
    /// </summary>
    public class SetServoRunDataBlock : DataBlock2
    {
        /// <summary>
        /// 用来标记方向
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public int Direction
        {
            get;
            set;
        }

        /// <summary>
        /// 用来标记速度
        /// </summary>
        [CommuicationDirectionAttribute(CommuicationDirection.Send)]
        public short Speed
        {
            get;
            set;
        }

        public SetServoRunDataBlock()
            : base(3, 1, 0, CommunicationCodes.TestSetServoRun, true)
        {
        }

        protected override void OnSendCommand(IBufferWrite bufferWrite)
        {
            // Direction is cast to byte, so only its low 8 bits are sent. Speed goes out as a
            // signed 16-bit short, and the direction-then-speed order is the payload layout.
            bufferWrite.WriteByte((byte)Direction);
            bufferWrite.WriteInt16(Speed);

            base.OnSendCommand(bufferWrite);
        }
    }
}
