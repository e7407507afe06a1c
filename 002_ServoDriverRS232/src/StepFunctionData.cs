namespace ServoDriverRS232
{
    /// <summary>
    /// 试运行功能参数，TestRunParameter.xlsx 的 StepFunctionData 表的一行，绑定到 TestRunStepForm 的功能表
    /// </summary>
    public class StepFunctionData
    {
        /// <summary>
        /// 序号，决定发送到驱动器的试运行参数
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 保护功能名称
        /// </summary>
        public string ProtectFunction { get; set; }

        /// <summary>
        /// 设定范围，格式 "下限~上限"
        /// </summary>
        public string Range { get; set; }

        /// <summary>
        /// 设定值（整数或一位小数的文本）
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 名称与 ProtectFunction 相同的驱动器参数，没有则为 null
        /// </summary>
        public ParameterEntry RelatedPr { get; set; }
    }
}
