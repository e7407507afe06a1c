// Stand-in for the DotNetBar control library: Controls.RichTextBoxEx, a rich text box. A Windows
// Forms RichTextBox; BackgroundStyle just keeps its values.

using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A rich text box with style settings.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        public RichTextBoxEx()
        {
            this.BackgroundStyle = new StyleSettings();
        }

        public StyleSettings BackgroundStyle { get; private set; }
    }
}
