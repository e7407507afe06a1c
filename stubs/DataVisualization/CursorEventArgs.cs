// Stand-in for the chart control of System.Windows.Forms.DataVisualization: CursorEventArgs of the
// cursor and selection events. A SelectionRangeChanging handler may change the new selection.

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A cursor position or selection range on one axis.
    /// </summary>
    public class CursorEventArgs : EventArgs
    {
        public CursorEventArgs(Axis axis, double selectionStart, double selectionEnd)
        {
            this.Axis = axis;
            this.NewSelectionStart = selectionStart;
            this.NewSelectionEnd = selectionEnd;
        }

        public Axis Axis { get; private set; }

        public double NewSelectionStart { get; set; }

        public double NewSelectionEnd { get; set; }
    }
}
