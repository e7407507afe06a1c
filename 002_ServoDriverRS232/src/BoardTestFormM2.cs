/*
 * An empty shell like the other board-test dialog, sharing its localized title but with its own
 * form name.
 */
using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// M2 板卡测试 (没有入口菜单)
    /// </summary>
    public class BoardTestFormM2 : Office2007Form
    {
        public BoardTestFormM2()
        {
            this.Name = "BoardTestFormM2";
            this.Text = Properties.Resources.MainForm_BoardTest;
        }
    }
}
