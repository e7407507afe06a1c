// Stand-in for the chart control of System.Windows.Forms.DataVisualization: Legend. The chart draws
// one legend line at its top naming each enabled series in its colour.

using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// The legend of a chart.
    /// </summary>
    public class Legend
    {
        public string Name { get; set; }

        public Color BackColor { get; set; }

        public Docking Docking { get; set; }
    }
}
