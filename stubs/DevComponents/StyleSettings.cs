// Stand-in for the DotNetBar control library: the style object behind the BackgroundStyle, Style,
// StyleMouseDown, StyleMouseOver, TitleStyle and Border properties of its controls and items.
// The settings only keep their values; drawing is left to Windows Forms.

using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Style settings of a control or item (corners, borders, colour-scheme parts, text alignment).
    /// </summary>
    public class StyleSettings
    {
        #region Class and corners

        /// <summary>
        /// Name of the predefined style class the settings are based on.
        /// </summary>
        public string Class { get; set; }

        /// <summary>
        /// Corner shape.
        /// </summary>
        public eCornerType CornerType { get; set; }

        /// <summary>
        /// Corner diameter for rounded corners.
        /// </summary>
        public int CornerDiameter { get; set; }

        #endregion

        #region Borders

        public eStyleBorderType BorderBottom { get; set; }

        public eStyleBorderType BorderLeft { get; set; }

        public eStyleBorderType BorderRight { get; set; }

        public eStyleBorderType BorderTop { get; set; }

        public int BorderBottomWidth { get; set; }

        public int BorderLeftWidth { get; set; }

        public int BorderRightWidth { get; set; }

        public int BorderTopWidth { get; set; }

        public Color BorderColor { get; set; }

        public Color BorderBottomColor { get; set; }

        public Color BorderLeftColor { get; set; }

        public Color BorderRightColor { get; set; }

        public Color BorderTopColor { get; set; }

        public eColorSchemePart BorderColorSchemePart { get; set; }

        #endregion

        #region Colours and text

        public eColorSchemePart BackColorSchemePart { get; set; }

        public eColorSchemePart BackColor2SchemePart { get; set; }

        public int BackColorGradientAngle { get; set; }

        public eColorSchemePart TextColorSchemePart { get; set; }

        public eStyleTextAlignment TextAlignment { get; set; }

        public eStyleTextAlignment TextLineAlignment { get; set; }

        #endregion
    }
}
