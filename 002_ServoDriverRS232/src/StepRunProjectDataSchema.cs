namespace ServoDriverRS232
{
    /// <summary>
    /// TestRunParameter.xlsx 的 StepRunProjectData 表的列号（从 0 起）
    /// </summary>
    public enum StepRunProjectDataSchema
    {
        /// <summary>
        /// 序号
        /// </summary>
        sign = 0,

        /// <summary>
        /// 项目名称
        /// </summary>
        projectName = 1,

        /// <summary>
        /// 设定范围
        /// </summary>
        rangeDescrip = 2,

        /// <summary>
        /// JOG 设定值
        /// </summary>
        jog = 3,

        /// <summary>
        /// 步进设定值
        /// </summary>
        step = 4,

        /// <summary>
        /// 回零设定值
        /// </summary>
        zero = 5,

        /// <summary>
        /// 单位
        /// </summary>
        unit = 6
    }
}
