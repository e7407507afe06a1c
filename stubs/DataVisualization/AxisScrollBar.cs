// Stand-in for the chart control of System.Windows.Forms.DataVisualization: AxisScrollBar. The
// stand-in never shows a scroll bar; Enabled only keeps its value.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The scroll bar of a zoomed axis.
    /// </summary>
    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
    }
}
