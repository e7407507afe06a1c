// Stand-in for the DotNetBar control library: Office2007RibbonForm, the form that holds a
// RibbonControl. A plain form like Office2007Form.

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Form with a ribbon (the main form).
    /// </summary>
    public class Office2007RibbonForm : Office2007Form
    {
    }
}
