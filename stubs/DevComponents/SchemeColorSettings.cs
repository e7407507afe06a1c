// Stand-in for the DotNetBar control library: a colour of PanelEx.Style (BackColor1, ForeColor)
// that is taken from a part of the colour scheme. It only keeps its value.

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A style colour taken from the colour scheme.
    /// </summary>
    public class SchemeColorSettings
    {
        /// <summary>
        /// The part of the colour scheme the colour comes from.
        /// </summary>
        public eColorSchemePart ColorSchemePart { get; set; }
    }
}
