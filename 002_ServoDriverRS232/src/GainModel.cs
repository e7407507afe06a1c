namespace ServoDriverRS232
{
    /// <summary>
    /// 增益模式，GainParameter.xlsx 的 GainModel 表的一行
    /// </summary>
    public class GainModel
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 模式值
        /// </summary>
        public int ModelValue { get; set; }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string ShowName { get; set; }
    }
}
