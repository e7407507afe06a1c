// Stand-in for the DotNetBar control library: ButtonItem, a button of a ribbon bar or a menu entry.
// Its host shows it as a tool-strip button (a drop-down button when it has sub-items) or as a
// menu entry inside a drop-down; a click on that raises Click.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A clickable item with text and image; its sub-items show as its drop-down.
    /// </summary>
    public class ButtonItem : BaseItem
    {
        #region Fields

        private bool enabled = true;
        private Image image;
        private string tooltip;

        #endregion

        public ButtonItem()
        {
            this.SubItems = new SubItemsCollection(this.OnSubItemsChanged);
        }

        #region Properties

        /// <summary>
        /// Whether the item can be clicked; a change shows at once.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
                this.OnDisplayChanged();
            }
        }

        /// <summary>
        /// Image shown with the text; a change shows at once.
        /// </summary>
        public Image Image
        {
            get
            {
                return this.image;
            }
            set
            {
                this.image = value;
                this.OnDisplayChanged();
            }
        }

        /// <summary>
        /// Tooltip of the item; a change shows at once.
        /// </summary>
        public string Tooltip
        {
            get
            {
                return this.tooltip;
            }
            set
            {
                this.tooltip = value;
                this.OnDisplayChanged();
            }
        }

        /// <summary>
        /// Items shown in the item's drop-down.
        /// </summary>
        public SubItemsCollection SubItems { get; private set; }

        public bool AutoExpandOnClick { get; set; }

        public eButtonStyle ButtonStyle { get; set; }

        public eButtonColor ColorTable { get; set; }

        public eButtonImageListSelection ImageListSizeSelection { get; set; }

        public int ImagePaddingVertical { get; set; }

        public int SubItemsExpandWidth { get; set; }

        internal override SubItemsCollection Children
        {
            get
            {
                return this.SubItems;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised when the item is clicked while enabled.
        /// </summary>
        public event EventHandler Click;

        #endregion

        #region Methods

        internal override void ApplyTo(ToolStripItem view)
        {
            base.ApplyTo(view);
            view.Image = this.image;
            view.Enabled = this.enabled;
            view.ToolTipText = this.tooltip;
        }

        internal override void OnViewClick()
        {
            EventHandler handler = this.Click;
            if (this.enabled && handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
