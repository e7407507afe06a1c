// Stand-in for the DotNetBar control library: ExpandablePanel, a panel with a title bar that
// collapses it to the title and expands it again. A Windows Forms Panel that draws its title bar
// (TitleText and an arrow) at its top; a click on the title bar toggles Expanded.

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A panel that can be collapsed to its title bar.
    /// </summary>
    public class ExpandablePanel : Panel
    {
        #region Fields

        /// <summary>
        /// Height of the title bar, which is all that shows while collapsed.
        /// </summary>
        private const int TitleHeight = 26;

        private bool expanded = true;
        private int expandedHeight;
        private bool applyingHeight;
        private string titleText;

        #endregion

        public ExpandablePanel()
        {
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.Padding = new Padding(0, TitleHeight, 0, 0);
        }

        #region Properties

        /// <summary>
        /// Whether the panel shows its content; collapsing shrinks it to the title bar, expanding
        /// gives back the height it had.
        /// </summary>
        public bool Expanded
        {
            get
            {
                return this.expanded;
            }
            set
            {
                if (this.expanded == value)
                {
                    return;
                }
                if (value)
                {
                    this.expanded = true;
                    this.ApplyHeight(this.expandedHeight);
                }
                else
                {
                    this.expandedHeight = this.Height;
                    this.expanded = false;
                    this.ApplyHeight(TitleHeight);
                }
                this.Invalidate();
                this.OnExpandedChanged(new ExpandedChangeEventArgs());
            }
        }

        /// <summary>
        /// Text of the title bar.
        /// </summary>
        public string TitleText
        {
            get
            {
                return this.titleText;
            }
            set
            {
                this.titleText = value;
                this.Invalidate();
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised after Expanded has changed.
        /// </summary>
        public event EventHandler<ExpandedChangeEventArgs> ExpandedChanged;

        #endregion

        #region Methods

        private void OnExpandedChanged(ExpandedChangeEventArgs e)
        {
            EventHandler<ExpandedChangeEventArgs> handler = this.ExpandedChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void ApplyHeight(int height)
        {
            this.applyingHeight = true;
            try
            {
                this.Height = height;
            }
            finally
            {
                this.applyingHeight = false;
            }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // While collapsed, a height set from outside is kept for expanding; the panel stays
            // as high as its title bar.
            if (!this.expanded && !this.applyingHeight && (specified & BoundsSpecified.Height) != 0)
            {
                this.expandedHeight = height;
                height = TitleHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, this.Width, TitleHeight);
            if (title.Width <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(title, Color.FromArgb(227, 239, 255), Color.FromArgb(175, 210, 255), LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, title);
            }
            Rectangle textBounds = new Rectangle(6, 0, Math.Max(0, this.Width - TitleHeight - 6), TitleHeight);
            TextRenderer.DrawText(e.Graphics, this.titleText, this.Font, textBounds, Color.FromArgb(21, 66, 139),
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

            // Arrow at the right: up while expanded (click collapses), down while collapsed.
            int cx = this.Width - TitleHeight / 2;
            int cy = TitleHeight / 2;
            Point[] arrow = this.expanded
                ? new Point[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
                : new Point[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(21, 66, 139)))
            {
                e.Graphics.FillPolygon(brush, arrow);
            }
            using (Pen pen = new Pen(Color.FromArgb(101, 147, 207)))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                e.Graphics.DrawLine(pen, 0, TitleHeight - 1, this.Width - 1, TitleHeight - 1);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Y < TitleHeight)
            {
                this.Expanded = !this.expanded;
            }
        }

        #endregion
    }
}
