using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace ServoDriverRS232
{
    /// <summary>
    /// 程序统一的消息框，交给 MessageBoxEx 显示
    /// </summary>
    public static class MessBoxPCRForm
    {
        #region Define Function
        /// <summary>
        /// 显示消息框，返回用户按下的按钮
        /// </summary>
        public static DialogResult MessageBoxExShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            MessageBoxEx.UseSystemLocalizedString = true;
            return MessageBoxEx.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// 显示不带图标的消息框，返回用户按下的按钮
        /// </summary>
        public static DialogResult MessageBoxExShow(string text, string caption, MessageBoxButtons buttons)
        {
            MessageBoxEx.UseSystemLocalizedString = true;
            return MessageBoxEx.Show(text, caption, buttons);
        }
        #endregion
    }
}
