// Stand-in for the chart control of System.Windows.Forms.DataVisualization: HitTestResult, what lies
// under the mouse (a data point or nothing).

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The chart element at a position.
    /// </summary>
    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }

        /// <summary>
        /// The element itself: the DataPoint when one was hit.
        /// </summary>
        public object Object { get; set; }
    }
}
