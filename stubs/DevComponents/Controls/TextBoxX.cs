// Stand-in for the DotNetBar control library: Controls.TextBoxX, a text box. A Windows Forms
// TextBox; Border just keeps its values.

using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A text box with border style settings.
    /// </summary>
    public class TextBoxX : TextBox
    {
        public TextBoxX()
        {
            this.Border = new StyleSettings();
        }

        public StyleSettings Border { get; private set; }
    }
}
