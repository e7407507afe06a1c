/*
 * An empty dialog that only sets its name and a fixed title; it defines no controls or behavior.
 */
using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// 参数辨识 (没有入口菜单)
    /// </summary>
    public class AnalyzeParaForm : Office2007Form
    {
        public AnalyzeParaForm()
        {
            this.Name = "AnalyzeParaForm";
            this.Text = "参数辨识";
        }
    }
}
