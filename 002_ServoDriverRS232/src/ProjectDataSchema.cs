namespace ServoDriverRS232
{
    /// <summary>
    /// TestRunParameter.xlsx 的 ProjectData 表的列号（从 0 起）
    /// </summary>
    public enum ProjectDataSchema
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
        /// 设定值
        /// </summary>
        valname = 3,

        /// <summary>
        /// 单位
        /// </summary>
        unit = 4
    }
}
