namespace ServoDriverRS232
{
    /// <summary>
    /// 表示通信的方向
    /// </summary>
    public enum CommuicationDirection
    {
        /// <summary>
        /// 只发送方向
        /// </summary>
        Send,

        /// <summary>
        /// 只接收方向
        /// </summary>
        Receiver,

        /// <summary>
        /// 先发送，后接收方向
        /// </summary>
        SendAndReceiver
    }
}
