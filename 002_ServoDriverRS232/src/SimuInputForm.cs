using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class SimuInputForm : Office2007Form
    {
        public SimuInputForm()
        {
        }
    }
}
