// Stand-in for the chart control of System.Windows.Forms.DataVisualization: LegendCollection, the
// legends of a chart (a chart with one shows the legend line).

using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The legends of a chart.
    /// </summary>
    public class LegendCollection : Collection<Legend>
    {
    }
}
