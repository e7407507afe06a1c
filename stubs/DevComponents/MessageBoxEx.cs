// Stand-in for the DotNetBar control library: MessageBoxEx, the message box. Every Show hands on to
// System.Windows.Forms.MessageBox.Show, whose buttons already carry the system's own language.

using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Shows message boxes.
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// Whether the buttons use the system's localized captions (the system message box always
        /// does).
        /// </summary>
        public static bool UseSystemLocalizedString { get; set; }

        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
