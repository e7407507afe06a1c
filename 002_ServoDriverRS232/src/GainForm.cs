using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class GainForm : Office2007Form
    {
        public GainForm()
        {
        }
    }
}
