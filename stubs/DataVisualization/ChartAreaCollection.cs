// Stand-in for the chart control of System.Windows.Forms.DataVisualization: ChartAreaCollection, the
// chart areas of a chart.

using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The chart areas of a chart.
    /// </summary>
    public class ChartAreaCollection : Collection<ChartArea>
    {
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = this.chart;
            base.InsertItem(index, item);
            this.chart.Changed();
        }
    }
}
