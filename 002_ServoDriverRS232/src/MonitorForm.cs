using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class MonitorForm : Office2007Form
    {
        public MonitorForm()
        {
        }
    }
}
