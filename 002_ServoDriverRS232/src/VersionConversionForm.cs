using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class VersionConversionForm : Office2007Form
    {
        public VersionConversionForm()
        {
        }
    }
}
