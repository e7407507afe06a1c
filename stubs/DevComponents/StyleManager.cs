// Stand-in for the DotNetBar control library: StyleManager, the component that sets the
// application-wide style. Its settings just keep their values.

using System.ComponentModel;
using DevComponents.DotNetBar.Metro.ColorTables;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Holds the application-wide style settings.
    /// </summary>
    public class StyleManager : Component
    {
        /// <param name="container">The container the component is added to.</param>
        public StyleManager(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public eStyle ManagerStyle { get; set; }

        public MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}
