// Stand-in for the DotNetBar control library: LabelX, a label. A Windows Forms Label; TextAlignment
// sets the label's horizontal text alignment, the other style properties just keep their values.

using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A label with style settings.
    /// </summary>
    public class LabelX : Label
    {
        private StringAlignment textAlignment;

        public LabelX()
        {
            this.BackgroundStyle = new StyleSettings();
            this.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Horizontal alignment of the text (vertically it is centred).
        /// </summary>
        public StringAlignment TextAlignment
        {
            get
            {
                return this.textAlignment;
            }
            set
            {
                this.textAlignment = value;
                switch (value)
                {
                    case StringAlignment.Center:
                        this.TextAlign = ContentAlignment.MiddleCenter;
                        break;
                    case StringAlignment.Far:
                        this.TextAlign = ContentAlignment.MiddleRight;
                        break;
                    default:
                        this.TextAlign = ContentAlignment.MiddleLeft;
                        break;
                }
            }
        }

        public StyleSettings BackgroundStyle { get; private set; }

        public Color SingleLineColor { get; set; }

        public eDotNetBarStyle Style { get; set; }
    }
}
