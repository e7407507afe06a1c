using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class ParameterLoadModeForm : Office2007Form
    {
        public static bool ParameterLoadResult;
        public static bool ParameterLoad;
        public static string fileName = string.Empty;
        public ParameterLoadModeForm()
        {
        }
    }
}
