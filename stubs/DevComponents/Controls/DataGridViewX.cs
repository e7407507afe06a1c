// Stand-in for the DotNetBar control library: Controls.DataGridViewX, a grid. A Windows Forms
// DataGridView; PaintEnhancedSelection just keeps its value.

using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A data grid view.
    /// </summary>
    public class DataGridViewX : DataGridView
    {
        public bool PaintEnhancedSelection { get; set; }
    }
}
