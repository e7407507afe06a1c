using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class PinAssignForm : Office2007Form
    {
        public PinAssignForm()
        {
        }
    }
}
