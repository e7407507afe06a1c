// Stand-in for the chart control of System.Windows.Forms.DataVisualization: ToolTipEventArgs of the
// GetToolTipText event; the handler sets Text, which the chart then shows as a tool tip.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Asks for the tool tip of the element under the mouse.
    /// </summary>
    public class ToolTipEventArgs : EventArgs
    {
        public ToolTipEventArgs(HitTestResult result)
        {
            this.HitTestResult = result;
            this.Text = string.Empty;
        }

        public HitTestResult HitTestResult { get; private set; }

        public string Text { get; set; }
    }
}
