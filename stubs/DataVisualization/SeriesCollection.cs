// Stand-in for the chart control of System.Windows.Forms.DataVisualization: SeriesCollection, the
// series of a chart.

using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The series of a chart.
    /// </summary>
    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = this.chart;
            base.InsertItem(index, item);
            this.chart.Changed();
        }
    }
}
