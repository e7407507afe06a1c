using System.Collections.Generic;

namespace ServoDriverRS232
{
    /// <summary>
    /// 波形文件 (.wave) 的 XML 格式
    /// </summary>
    public class WaveformFileFormat
    {
        #region Define Attribute
        /// <summary>
        /// 背景颜色 (HTML)
        /// </summary>
        public string BackColor { get; set; }
        /// <summary>
        /// X 轴网格线颜色 (HTML)
        /// </summary>
        public string MajorGridColorX { get; set; }
        /// <summary>
        /// Y 轴网格线颜色 (HTML)
        /// </summary>
        public string MajorGridColorY { get; set; }
        /// <summary>
        /// 采样周期
        /// </summary>
        public int Period { get; set; }
        /// <summary>
        /// 保存的波形
        /// </summary>
        public List<WaveformSaveFormat> WaveformSaved { get; set; }
        #endregion
    }
}
