using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class ParametricContrastResultsForm : Office2007Form
    {
        public static bool Allow;
        public static bool ReturnSign;
        public static string SelectOneString;
        public static string SelectTwoString;
        public ParametricContrastResultsForm()
        {
        }
    }
}
