// Stand-in for the DotNetBar control library: Controls.CheckBoxX, a check box. A Windows Forms
// CheckBox; the style properties just keep their values.

using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A check box with style settings.
    /// </summary>
    public class CheckBoxX : CheckBox
    {
        public CheckBoxX()
        {
            this.BackgroundStyle = new StyleSettings();
        }

        public StyleSettings BackgroundStyle { get; private set; }

        public eDotNetBarStyle Style { get; set; }
    }
}
