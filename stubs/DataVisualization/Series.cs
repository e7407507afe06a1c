// Stand-in for the chart control of System.Windows.Forms.DataVisualization: Series, one line of
// points. The legend shows LegendText, or Name while LegendText is empty.

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A series of points drawn as a line.
    /// </summary>
    public class Series
    {
        #region Fields

        private Color color;
        private bool enabled = true;
        private string legendText = string.Empty;

        #endregion

        public Series()
        {
            this.Points = new DataPointCollection(this);
        }

        #region Properties

        public string Name { get; set; }

        /// <summary>
        /// Name of the chart area the series is drawn in.
        /// </summary>
        public string ChartArea { get; set; }

        public string Legend { get; set; }

        public SeriesChartType ChartType { get; set; }

        public ChartValueType XValueType { get; set; }

        public ChartValueType YValueType { get; set; }

        public object Tag { get; set; }

        public DataPointCollection Points { get; private set; }

        /// <summary>
        /// Colour of the line; Empty (the default) takes one from the chart's palette.
        /// </summary>
        public Color Color
        {
            get
            {
                return this.color;
            }
            set
            {
                this.color = value;
                this.Changed();
            }
        }

        /// <summary>
        /// A disabled series is neither drawn nor shown in the legend.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
                this.Changed();
            }
        }

        /// <summary>
        /// Text of the series in the legend; null is kept as empty.
        /// </summary>
        public string LegendText
        {
            get
            {
                return this.legendText;
            }
            set
            {
                this.legendText = value ?? string.Empty;
                this.Changed();
            }
        }

        internal Chart Chart { get; set; }

        #endregion

        internal void Changed()
        {
            if (this.Chart != null)
            {
                this.Chart.Changed();
            }
        }
    }
}
