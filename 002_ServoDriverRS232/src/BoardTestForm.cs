/*
 * An empty dialog with only a name and a localized board-test title; it holds no controls.
 */
using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// 板卡测试 (没有入口菜单)
    /// </summary>
    public class BoardTestForm : Office2007Form
    {
        public BoardTestForm()
        {
            this.Name = "BoardTestForm";
            this.Text = Properties.Resources.MainForm_BoardTest;
        }
    }
}
