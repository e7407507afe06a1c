using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class AboutForm : Office2007Form
    {
        public AboutForm()
        {
        }
    }
}
