namespace ServoDriverRS232
{
    /// <summary>
    /// 警告说明，WarningExplanation.xlsx 的一行
    /// </summary>
    public class WarningRecord
    {
        /// <summary>
        /// 序号：0 表示无警告，i 对应警告字的第 i-1 位
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 警告号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 警告名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 原因
        /// </summary>
        public string ErrorCause { get; set; }

        /// <summary>
        /// 处理方法
        /// </summary>
        public string Process { get; set; }
    }
}
