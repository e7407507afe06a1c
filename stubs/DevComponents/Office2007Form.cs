// Stand-in for the DotNetBar control library: Office2007Form, the base of the program's forms.
// A plain Windows Forms Form.

using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Base form of the program's windows.
    /// </summary>
    public class Office2007Form : Form
    {
    }
}
