// Stand-in for the chart control of System.Windows.Forms.DataVisualization: Cursor, the user's cursor
// and range selection on one axis of a chart area (see Chart for the mouse handling).

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Cursor of one axis: a click places it, a drag selects a range.
    /// </summary>
    public class Cursor
    {
        public Cursor()
        {
            this.Position = double.NaN;
            this.SelectionColor = Color.LightGray;
        }

        /// <summary>
        /// Whether a click places the cursor.
        /// </summary>
        public bool IsUserEnabled { get; set; }

        /// <summary>
        /// Whether a drag selects a range (and zooms the axis when its view is zoomable).
        /// </summary>
        public bool IsUserSelectionEnabled { get; set; }

        public Color SelectionColor { get; set; }

        /// <summary>
        /// Axis value of the cursor, rounded to whole units; NaN until the user places it.
        /// </summary>
        public double Position { get; internal set; }
    }
}
