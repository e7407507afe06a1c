// Stand-in for the chart control of System.Windows.Forms.DataVisualization: AxisScaleView, the zoomed
// part of an axis. One zoom state is kept; ZoomReset goes back to the whole axis.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The visible range of an axis.
    /// </summary>
    public class AxisScaleView
    {
        #region Fields

        private readonly Axis axis;
        private double position = double.NaN;
        private double size = double.NaN;

        #endregion

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
            this.Zoomable = true;
        }

        #region Properties

        /// <summary>
        /// Whether a range selected with the mouse zooms the axis.
        /// </summary>
        public bool Zoomable { get; set; }

        /// <summary>
        /// Width of the zoomed view; NaN while the axis is not zoomed.
        /// </summary>
        public double Size
        {
            get
            {
                return this.size;
            }
        }

        /// <summary>
        /// Start of the zoomed view, kept inside the axis range.
        /// </summary>
        public double Position
        {
            get
            {
                return this.IsZoomed ? this.ViewMinimum : this.position;
            }
        }

        /// <summary>
        /// Lowest visible value.
        /// </summary>
        public double ViewMinimum
        {
            get
            {
                if (!this.IsZoomed)
                {
                    return this.axis.Minimum;
                }
                return Math.Max(this.axis.Minimum, Math.Min(this.position, this.axis.Maximum - this.size));
            }
        }

        /// <summary>
        /// Highest visible value.
        /// </summary>
        public double ViewMaximum
        {
            get
            {
                return this.IsZoomed ? this.ViewMinimum + this.size : this.axis.Maximum;
            }
        }

        /// <summary>
        /// A view as wide as the axis or wider shows the whole axis.
        /// </summary>
        private bool IsZoomed
        {
            get
            {
                return !double.IsNaN(this.size) && this.size < this.axis.Maximum - this.axis.Minimum;
            }
        }

        #endregion

        #region Methods

        public void Zoom(double viewPosition, double viewSize, DateTimeIntervalType viewSizeType)
        {
            if (!(viewSize > 0))
            {
                return;
            }
            this.position = viewPosition;
            this.size = viewSize;
            this.axis.Changed();
        }

        /// <summary>
        /// Back to the whole axis (there is only one zoom state to undo).
        /// </summary>
        public void ZoomReset(int numberOfViews)
        {
            this.position = double.NaN;
            this.size = double.NaN;
            this.axis.Changed();
        }

        /// <summary>
        /// Moves a zoomed view to start at newPosition.
        /// </summary>
        public void Scroll(double newPosition)
        {
            if (double.IsNaN(this.size))
            {
                return;
            }
            this.position = newPosition;
            this.axis.Changed();
        }

        #endregion
    }
}
