// Stand-in for the DotNetBar control library: Controls.GroupPanel, a framed panel with a title.
// A Windows Forms Panel that draws a frame and its Text as the title at its top; the controls placed
// in it count from below the title, so when it is created they are moved down by the title's
// height. The style properties just keep their values.

using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A framed panel with a title.
    /// </summary>
    public class GroupPanel : Panel
    {
        #region Fields

        /// <summary>
        /// Height of the title row, fixed when the panel is created.
        /// </summary>
        private int titleHeight;
        private bool created;

        #endregion

        public GroupPanel()
        {
            this.Style = new StyleSettings();
            this.StyleMouseDown = new StyleSettings();
            this.StyleMouseOver = new StyleSettings();
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region Properties

        public Color CanvasColor { get; set; }

        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public StyleSettings Style { get; private set; }

        public StyleSettings StyleMouseDown { get; private set; }

        public StyleSettings StyleMouseOver { get; private set; }

        #endregion

        #region Methods

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (this.created)
            {
                return;
            }
            this.created = true;
            this.titleHeight = string.IsNullOrEmpty(this.Text) ? 0 : this.Font.Height + 4;
            this.Padding = new Padding(this.Padding.Left, this.Padding.Top + this.titleHeight, this.Padding.Right, this.Padding.Bottom);
            foreach (Control control in this.Controls)
            {
                if (control.Dock == DockStyle.None)
                {
                    control.Top += this.titleHeight;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (this.created && e.Control.Dock == DockStyle.None)
            {
                e.Control.Top += this.titleHeight;
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
            if (this.titleHeight > 0)
            {
                TextFormatFlags align = this.Style.TextAlignment == eStyleTextAlignment.Center
                    ? TextFormatFlags.HorizontalCenter
                    : TextFormatFlags.Left;
                Rectangle title = new Rectangle(4, 2, System.Math.Max(0, this.Width - 8), this.titleHeight - 2);
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, title, this.ForeColor,
                    align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        #endregion
    }
}
