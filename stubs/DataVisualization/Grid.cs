// Stand-in for the chart control of System.Windows.Forms.DataVisualization: Grid, the major grid
// lines of an axis (colour and dash style).

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Grid lines drawn across the plot at each labelled value of an axis.
    /// </summary>
    public class Grid
    {
        public Grid()
        {
            this.LineColor = Color.Gray;
        }

        public Color LineColor { get; set; }

        public ChartDashStyle LineDashStyle { get; set; }
    }
}
