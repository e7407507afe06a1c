// Stand-in for the DotNetBar control library: RibbonPanel, the panel a RibbonTabItem shows under
// the ribbon's tab row. A Windows Forms Panel; style-only properties just keep their values.

using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Panel of a ribbon tab, holding its ribbon bars.
    /// </summary>
    public class RibbonPanel : Panel
    {
        public RibbonPanel()
        {
            this.Style = new StyleSettings();
            this.StyleMouseDown = new StyleSettings();
            this.StyleMouseOver = new StyleSettings();
        }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public StyleSettings Style { get; private set; }

        public StyleSettings StyleMouseDown { get; private set; }

        public StyleSettings StyleMouseOver { get; private set; }
    }
}
