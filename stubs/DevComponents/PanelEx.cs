// Stand-in for the DotNetBar control library: PanelEx, a panel. A Windows Forms Panel; the style
// properties just keep their values.

using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A panel with style settings.
    /// </summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            this.Style = new PanelStyleSettings();
        }

        public Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public PanelStyleSettings Style { get; private set; }
    }
}
