// Stand-in for the DotNetBar control library: Editors.ComboItem, an entry for a combo box. It
// carries a Text; ToString gives it, so a combo box shows it.

using System.ComponentModel;

namespace DevComponents.Editors
{
    /// <summary>
    /// A combo-box entry with text.
    /// </summary>
    public class ComboItem : Component
    {
        /// <summary>
        /// Text shown for the entry.
        /// </summary>
        public string Text { get; set; }

        public override string ToString()
        {
            return this.Text ?? string.Empty;
        }
    }
}
