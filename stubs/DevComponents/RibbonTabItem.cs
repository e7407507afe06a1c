// Stand-in for the DotNetBar control library: RibbonTabItem, a tab of a RibbonControl. The ribbon
// shows it as a checkable tool-strip button; the checked tab's Panel is the one shown.

using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A ribbon tab; selecting it shows its panel.
    /// </summary>
    public class RibbonTabItem : BaseItem
    {
        #region Fields

        private bool isChecked;
        private RibbonPanel panel;

        #endregion

        #region Properties

        /// <summary>
        /// Whether this is the selected tab.
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                if (this.isChecked != value)
                {
                    this.isChecked = value;
                    this.OnDisplayChanged();
                }
            }
        }

        /// <summary>
        /// The panel shown while the tab is selected.
        /// </summary>
        public RibbonPanel Panel
        {
            get
            {
                return this.panel;
            }
            set
            {
                this.panel = value;
                this.OnDisplayChanged();
            }
        }

        #endregion

        #region Methods

        internal override void ApplyTo(ToolStripItem view)
        {
            base.ApplyTo(view);
            ToolStripButton button = view as ToolStripButton;
            if (button != null)
            {
                button.Checked = this.isChecked;
            }
        }

        internal override void OnViewClick()
        {
            this.Checked = true;
        }

        #endregion
    }
}
