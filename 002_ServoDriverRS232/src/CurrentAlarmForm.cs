using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class CurrentAlarmForm : Office2007Form
    {
        public CurrentAlarmForm()
        {
        }
    }
}
