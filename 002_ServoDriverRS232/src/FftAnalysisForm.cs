using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// TODO skeleton
    /// </summary>
    public class FftAnalysisForm : Office2007Form
    {
        public FftAnalysisForm()
        {
        }
    }
}
