namespace ServoDriverRS232
{
    /// <summary>
    /// 步进试运行项目参数，TestRunParameter.xlsx 的 StepRunProjectData 表的一行，绑定到 TestRunStepForm 的项目表
    /// </summary>
    public class StepProjectData
    {
        /// <summary>
        /// 序号，决定发送到驱动器的试运行参数
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        public string ProjectName { get; set; }

        /// <summary>
        /// 设定范围，格式 "下限~上限"
        /// </summary>
        public string Range { get; set; }

        /// <summary>
        /// JOG 设定值（整数文本）
        /// </summary>
        public string Jog { get; set; }

        /// <summary>
        /// 步进设定值（整数文本）
        /// </summary>
        public string Step { get; set; }

        /// <summary>
        /// 回零设定值（整数文本）
        /// </summary>
        public string Zero { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
    }
}
