namespace ServoDriverRS232
{
    /// <summary>
    /// 刚性对应的基本增益，GainParameter.xlsx 的 BaseParamSetting 表的一行
    /// </summary>
    public class BaseParamSetting
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 刚性
        /// </summary>
        public int Rigidity { get; set; }

        /// <summary>
        /// 第一位置环增益
        /// </summary>
        public double PositionGain1 { get; set; }

        /// <summary>
        /// 第一速度环增益，单位 0.1Hz
        /// </summary>
        public double SpeedGain1 { get; set; }

        /// <summary>
        /// 第一速度积分时间常数
        /// </summary>
        public double SpeedTimeConst1 { get; set; }

        /// <summary>
        /// 第一转矩
        /// </summary>
        public double Torque1 { get; set; }

        /// <summary>
        /// 第二位置环增益
        /// </summary>
        public double PositionGain2 { get; set; }

        /// <summary>
        /// 第二速度环增益，单位 0.1Hz
        /// </summary>
        public double SpeedGain2 { get; set; }

        /// <summary>
        /// 第二速度积分时间常数
        /// </summary>
        public double SpeedTimeConst2 { get; set; }

        /// <summary>
        /// 第二转矩
        /// </summary>
        public double Torque2 { get; set; }
    }
}
