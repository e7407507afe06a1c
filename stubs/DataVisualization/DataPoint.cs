// Stand-in for the chart control of System.Windows.Forms.DataVisualization: DataPoint, one X value
// and its Y values.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A point of a series.
    /// </summary>
    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            this.XValue = xValue;
            this.YValues = new double[] { yValue };
        }

        public double XValue { get; set; }

        public double[] YValues { get; set; }
    }
}
