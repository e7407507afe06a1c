namespace ServoDriverRS232
{
    /// <summary>
    /// 负载特性参数，GainParameter.xlsx 的 GainCharacter 表的一行；
    /// SettingValue 和 PushValue 由 GainManager.ReadGainCharacter 从驱动器读入
    /// </summary>
    public class GainCharacter
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 参数类别，如 Pr6.07 的 6
        /// </summary>
        public int Assortment { get; set; }

        /// <summary>
        /// 参数序号，如 Pr6.07 的 7
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 负载特性名称
        /// </summary>
        public string LoadCharacter { get; set; }

        /// <summary>
        /// 设定值
        /// </summary>
        public int SettingValue { get; set; }

        /// <summary>
        /// 推测值（显示文本）
        /// </summary>
        public string PushValue { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
    }
}
