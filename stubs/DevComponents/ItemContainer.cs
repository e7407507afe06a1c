// Stand-in for the DotNetBar control library: ItemContainer, an item that groups other items.
// It shows nothing of its own: its sub-items are shown in its place (see ItemStrip).

using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Groups items; its sub-items take its place wherever it is shown.
    /// </summary>
    public class ItemContainer : BaseItem
    {
        public ItemContainer()
        {
            this.BackgroundStyle = new StyleSettings();
            this.SubItems = new SubItemsCollection(this.OnSubItemsChanged);
        }

        /// <summary>
        /// The grouped items.
        /// </summary>
        public SubItemsCollection SubItems { get; private set; }

        public StyleSettings BackgroundStyle { get; private set; }

        public eOrientation LayoutOrientation { get; set; }

        public Size MinimumSize { get; set; }

        internal override SubItemsCollection Children
        {
            get
            {
                return this.SubItems;
            }
        }
    }
}
