// Stand-in for the chart control of System.Windows.Forms.DataVisualization: Axis. Minimum and
// Maximum are NaN (automatic) until set; then they come from the points of the enabled series.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// An axis of a chart area.
    /// </summary>
    public class Axis
    {
        #region Fields

        private readonly ChartArea area;
        private double minimum = double.NaN;
        private double maximum = double.NaN;

        #endregion

        internal Axis(ChartArea area, AxisName name)
        {
            this.area = area;
            this.AxisName = name;
            this.MajorGrid = new Grid();
            this.ScaleView = new AxisScaleView(this);
            this.ScrollBar = new AxisScrollBar();
            this.IsStartedFromZero = true;
        }

        #region Properties

        public AxisName AxisName { get; private set; }

        public Grid MajorGrid { get; private set; }

        public AxisScaleView ScaleView { get; private set; }

        public AxisScrollBar ScrollBar { get; private set; }

        /// <summary>
        /// Whether an automatic range reaches down (or up) to zero.
        /// </summary>
        public bool IsStartedFromZero { get; set; }

        public ChartDashStyle LineDashStyle { get; set; }

        public double Minimum
        {
            get
            {
                return double.IsNaN(this.minimum) ? this.AutoRange(true) : this.minimum;
            }
            set
            {
                this.minimum = value;
                this.Changed();
            }
        }

        public double Maximum
        {
            get
            {
                return double.IsNaN(this.maximum) ? this.AutoRange(false) : this.maximum;
            }
            set
            {
                this.maximum = value;
                this.Changed();
            }
        }

        #endregion

        #region Methods

        internal void Changed()
        {
            this.area.Changed();
        }

        /// <summary>
        /// The automatic end of the range: lowest or highest value of the enabled series (0..100
        /// without points); a range of one value is made one unit wide.
        /// </summary>
        private double AutoRange(bool lower)
        {
            double low = double.MaxValue;
            double high = double.MinValue;
            bool isX = this.AxisName == AxisName.X || this.AxisName == AxisName.X2;
            foreach (Series series in this.area.EnabledSeries())
            {
                foreach (DataPoint point in series.Points)
                {
                    double value = isX ? point.XValue : point.YValues[0];
                    low = Math.Min(low, value);
                    high = Math.Max(high, value);
                }
            }
            if (low > high)
            {
                low = 0;
                high = 100;
            }
            if (this.IsStartedFromZero)
            {
                low = Math.Min(low, 0);
                high = Math.Max(high, 0);
            }
            if (high <= low)
            {
                high = low + 1;
            }
            return lower ? low : high;
        }

        #endregion
    }
}
