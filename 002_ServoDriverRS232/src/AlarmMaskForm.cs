/*
 * An empty dialog that only sets its name and a localized alarm-masking title; it has no controls.
 */
using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// 报警屏蔽 (没有入口菜单)
    /// </summary>
    public class AlarmMaskForm : Office2007Form
    {
        public AlarmMaskForm()
        {
            this.Name = "AlarmMaskForm";
            this.Text = Properties.Resources.MainForm_ShiedingAlarm;
        }
    }
}
