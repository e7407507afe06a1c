namespace ServoDriverRS232
{
    /// <summary>
    /// 波形触发设置的一个选项，WaveMonitor.xlsx 各 SELECTION 表的一行；
    /// 下拉框以 Description 显示
    /// </summary>
    public class WaveformSelection
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 发送到驱动器的值
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
    }
}
