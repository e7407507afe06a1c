// Stand-in for the DotNetBar control library: RibbonBar, a group of item buttons on a ribbon panel.
// It hosts a Windows Forms ToolStrip that shows its Items (see ItemStrip). Style-only properties
// just keep their values.

using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A bar of items (buttons with image and text, drop-downs) shown as a tool strip.
    /// </summary>
    public class RibbonBar : Control
    {
        #region Fields

        private readonly ToolStrip strip;
        private readonly ItemStrip itemStrip;

        #endregion

        public RibbonBar()
        {
            this.BackgroundStyle = new StyleSettings();
            this.BackgroundMouseOverStyle = new StyleSettings();
            this.TitleStyle = new StyleSettings();
            this.TitleStyleMouseOver = new StyleSettings();

            this.strip = new ToolStrip();
            this.strip.Dock = DockStyle.Fill;
            this.strip.GripStyle = ToolStripGripStyle.Hidden;
            this.strip.TabStop = false;
            this.Controls.Add(this.strip);

            this.Items = new SubItemsCollection(this.OnItemsChanged);
            this.itemStrip = new ItemStrip(this.strip, this.Items, TextImageRelation.ImageAboveText);
        }

        #region Properties

        /// <summary>
        /// The items of the bar.
        /// </summary>
        public SubItemsCollection Items { get; private set; }

        public bool AutoOverflowEnabled { get; set; }

        public bool AutoSizeItems { get; set; }

        public StyleSettings BackgroundMouseOverStyle { get; private set; }

        public StyleSettings BackgroundStyle { get; private set; }

        public bool ContainerControlProcessDialogKey { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public StyleSettings TitleStyle { get; private set; }

        public StyleSettings TitleStyleMouseOver { get; private set; }

        public bool TitleVisible { get; set; }

        #endregion

        private void OnItemsChanged()
        {
            this.itemStrip.Rebuild();
        }
    }
}
