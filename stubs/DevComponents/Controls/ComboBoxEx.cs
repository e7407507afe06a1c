// Stand-in for the DotNetBar control library: Controls.ComboBoxEx, a combo box. A Windows Forms
// ComboBox; when its DrawMode is an owner-draw mode it draws its items' texts itself (the forms set
// OwnerDrawFixed without drawing anything). Style just keeps its value.

using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A combo box with a style setting.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                TextRenderer.DrawText(e.Graphics, this.GetItemText(this.Items[e.Index]), e.Font ?? this.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
