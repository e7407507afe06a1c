using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// 整机测试 (没有入口菜单)
    /// </summary>
    public class MachineDetectForm : Office2007Form
    {
        public MachineDetectForm()
        {
            this.Name = "MachineDetectForm";
            this.Text = "整机测试";
        }
    }
}
