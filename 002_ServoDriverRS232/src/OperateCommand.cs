namespace ServoDriverRS232
{
    /// <summary>
    /// 0 closes the trial run window and 1 opens it.
    /// </summary>
    public enum OperateCommand
    {
        /// <summary>
        /// 关闭试运行窗口
        /// </summary>
        CloseTestRunForm = 0,

        /// <summary>
        /// 打开试运行窗口
        /// </summary>
        OpenTestRunForm = 1
    }
}
