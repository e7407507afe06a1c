// Stand-in for the chart control of System.Windows.Forms.DataVisualization: ChartArea, the plot with
// its axes and cursors. The chart draws its first area.

using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A plot area of a chart.
    /// </summary>
    public class ChartArea
    {
        private Color backColor;

        public ChartArea()
        {
            this.AxisX = new Axis(this, AxisName.X);
            this.AxisY = new Axis(this, AxisName.Y);
            this.AxisX2 = new Axis(this, AxisName.X2);
            this.AxisY2 = new Axis(this, AxisName.Y2);
            this.CursorX = new Cursor();
            this.CursorY = new Cursor();
        }

        #region Properties

        public string Name { get; set; }

        /// <summary>
        /// Colour of the plot; Empty (the default) or Transparent leave the chart's own back colour.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return this.backColor;
            }
            set
            {
                this.backColor = value;
                this.Changed();
            }
        }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }

        /// <summary>
        /// Secondary axes: they keep their settings but are not drawn.
        /// </summary>
        public Axis AxisX2 { get; private set; }

        public Axis AxisY2 { get; private set; }

        public Cursor CursorX { get; private set; }

        public Cursor CursorY { get; private set; }

        internal Chart Chart { get; set; }

        #endregion

        #region Methods

        internal void Changed()
        {
            if (this.Chart != null)
            {
                this.Chart.Changed();
            }
        }

        /// <summary>
        /// The enabled series drawn in this area (those naming it, or naming no area).
        /// </summary>
        internal IEnumerable<Series> EnabledSeries()
        {
            if (this.Chart == null)
            {
                yield break;
            }
            foreach (Series series in this.Chart.Series)
            {
                if (series.Enabled && (string.IsNullOrEmpty(series.ChartArea) || series.ChartArea == this.Name))
                {
                    yield return series;
                }
            }
        }

        #endregion
    }
}
