// Stand-in for the DotNetBar control library: the style object behind PanelEx.Style.
// The settings only keep their values.

using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Style settings of a PanelEx.
    /// </summary>
    public class PanelStyleSettings
    {
        public PanelStyleSettings()
        {
            this.BackColor1 = new SchemeColorSettings();
            this.ForeColor = new SchemeColorSettings();
        }

        /// <summary>
        /// Alignment of the panel's text.
        /// </summary>
        public StringAlignment Alignment { get; set; }

        /// <summary>
        /// First background colour.
        /// </summary>
        public SchemeColorSettings BackColor1 { get; private set; }

        /// <summary>
        /// Text colour.
        /// </summary>
        public SchemeColorSettings ForeColor { get; private set; }

        /// <summary>
        /// Border of the panel.
        /// </summary>
        public eBorderType Border { get; set; }

        /// <summary>
        /// Angle of the background gradient.
        /// </summary>
        public int GradientAngle { get; set; }
    }
}
