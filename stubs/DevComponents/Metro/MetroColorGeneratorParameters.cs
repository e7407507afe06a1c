// Stand-in for the DotNetBar control library: Metro.ColorTables.MetroColorGeneratorParameters, the
// two colours StyleManager.MetroColorParameters is given. It only keeps them.

using System.Drawing;

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    /// <summary>
    /// Canvas and base colour of the style.
    /// </summary>
    public class MetroColorGeneratorParameters
    {
        /// <param name="canvasColor">Colour of the canvas.</param>
        /// <param name="baseColor">Base colour the style's colours derive from.</param>
        public MetroColorGeneratorParameters(Color canvasColor, Color baseColor)
        {
            this.CanvasColor = canvasColor;
            this.BaseColor = baseColor;
        }

        public Color CanvasColor { get; private set; }

        public Color BaseColor { get; private set; }
    }
}
