// Stand-in for the DotNetBar control library: ExpandableSplitter. A Windows Forms Splitter.

using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A splitter between docked controls.
    /// </summary>
    public class ExpandableSplitter : Splitter
    {
    }
}
