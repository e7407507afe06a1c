// Stand-in for the DotNetBar control library: LabelItem, an item that shows a text (as a tool-strip
// label).

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// An item that shows its Text.
    /// </summary>
    public class LabelItem : BaseItem
    {
    }
}
