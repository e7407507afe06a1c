namespace ServoDriverRS232
{
    /// <summary>
    /// TestRunParameter.xlsx 的 FunctionData 表的列号（从 0 起）
    /// </summary>
    public enum FunctionalDataSchema
    {
        /// <summary>
        /// 序号
        /// </summary>
        sign = 0,

        /// <summary>
        /// 保护功能名称
        /// </summary>
        protectFunction = 1,

        /// <summary>
        /// 设定范围
        /// </summary>
        setRange = 2,

        /// <summary>
        /// 设定值
        /// </summary>
        valname = 3,

        /// <summary>
        /// 单位
        /// </summary>
        unit = 4
    }
}
