// Stand-in for the DotNetBar control library: BaseItem, the base of the items (buttons, containers,
// labels, ribbon tabs) that bars, ribbons and menus show. An item is not a control; its host shows
// it as a tool-strip item (see ItemStrip).

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Base of the items shown by RibbonBar, RibbonControl and the drop-downs of other items.
    /// </summary>
    public abstract class BaseItem : Component
    {
        #region Fields

        private string text;

        #endregion

        #region Properties

        /// <summary>
        /// Name of the item.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Text the item shows; a change shows at once.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
                this.OnDisplayChanged();
            }
        }

        /// <summary>
        /// The item's sub-items, or null for an item that has none.
        /// </summary>
        internal virtual SubItemsCollection Children
        {
            get
            {
                return null;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when something the item shows (text, image, enabled state, tooltip, check) changes.
        /// </summary>
        internal event EventHandler DisplayChanged;

        /// <summary>
        /// Raised when the item's sub-items change.
        /// </summary>
        internal event EventHandler SubItemsChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Copies what the item shows onto the tool-strip item that shows it.
        /// </summary>
        internal virtual void ApplyTo(ToolStripItem view)
        {
            view.Text = this.text;
        }

        /// <summary>
        /// Called when the tool-strip item that shows this item is clicked.
        /// </summary>
        internal virtual void OnViewClick()
        {
        }

        internal void OnDisplayChanged()
        {
            EventHandler handler = this.DisplayChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal void OnSubItemsChanged()
        {
            EventHandler handler = this.SubItemsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
