// Stand-in for the DotNetBar control library: Editors.ComboItem, an entry for a combo box. It
// carries a Text and a Value; ToString gives the Text, so a combo box shows it.

using System.ComponentModel;

namespace DevComponents.Editors
{
    /// <summary>
    /// A combo-box entry with text and value.
    /// </summary>
    public class ComboItem : Component
    {
        /// <summary>
        /// Text shown for the entry.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Value the entry stands for.
        /// </summary>
        public object Value { get; set; }

        public override string ToString()
        {
            return this.Text ?? string.Empty;
        }
    }
}
