/*
 * Sets the axis ranges of a chart's first chart area, resetting any user zoom first so that the
 * new range is what gets shown.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace ServoDriverRS232
{
    /// <summary>
    /// 波形图坐标范围设定
    /// </summary>
    public class ChartHelper
    {
        #region Define Field
        private Chart chart;
        #endregion

        #region Define Function
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="chart">波形图，使用其第一个绘图区</param>
        public ChartHelper(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// 设定 X 轴范围并取消缩放
        /// </summary>
        public void SetRangeAxisX(double min, double max)
        {
            SetRange(this.chart.ChartAreas[0].AxisX, min, max);
        }

        /// <summary>
        /// 设定 Y 轴范围并取消缩放
        /// </summary>
        public void SetRangeAxisY(double min, double max)
        {
            SetRange(this.chart.ChartAreas[0].AxisY, min, max);
        }

        /// <summary>
        /// 最大值不大于最小值时 (例如全部数据相同) 范围取一个单位宽，坐标轴才能绘制
        /// </summary>
        private static void SetRange(Axis axis, double min, double max)
        {
            // Guards against an empty or inverted range: min 5 with max 5 becomes 5 to 6, and min
            // 5 with max 3 also becomes 5 to 6.
            if (max <= min)
            {
                max = min + 1;
            }
            // Passing 0 undoes every stored zoom level, not just the last one.
            axis.ScaleView.ZoomReset(0);
            axis.Minimum = min;
            axis.Maximum = max;
        }
        #endregion
    }
}
