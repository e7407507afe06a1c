// Stand-in for the DotNetBar control library: Office2007StartButton, the application button of a
// ribbon whose sub-items form the application menu. It is shown like a ButtonItem with sub-items,
// as a drop-down button at the start of the ribbon's tab row.

using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// The ribbon's application-menu button.
    /// </summary>
    public class Office2007StartButton : ButtonItem
    {
        public bool CanCustomize { get; set; }

        public eHotTrackingStyle HotTrackingStyle { get; set; }

        public Size ImageFixedSize { get; set; }

        public int ImagePaddingHorizontal { get; set; }

        public bool ShowSubItems { get; set; }
    }
}
