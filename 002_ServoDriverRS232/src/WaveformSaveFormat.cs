namespace ServoDriverRS232
{
    /// <summary>
    /// 波形文件中的一路波形
    /// </summary>
    public class WaveformSaveFormat
    {
        #region Define Attribute
        /// <summary>
        /// 信号名称；自定义信号保存其地址
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 曲线颜色 (HTML)
        /// </summary>
        public string LineColor { get; set; }
        /// <summary>
        /// 原始数据
        /// </summary>
        public int[] YValue { get; set; }
        #endregion
    }
}
