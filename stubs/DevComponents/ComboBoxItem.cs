// Stand-in for the DotNetBar control library: ComboBoxItem. The program declares one but never
// uses it, so it carries nothing beyond BaseItem (and shows as its Text).

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A combo-box item of a bar.
    /// </summary>
    public class ComboBoxItem : BaseItem
    {
    }
}
