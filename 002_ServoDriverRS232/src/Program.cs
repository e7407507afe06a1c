/*
 * Prepares the process environment and starts the main window. Unhandled UI-thread exceptions go
 * to one handler that logs them, shows them, or exits, depending on the exception. Main runs its
 * steps in a fixed order: working directory, UI culture, rendering defaults, exception mode, then
 * MainForm.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using ServoDriverRS232.Properties;

namespace ServoDriverRS232
{
    /// <summary>
    /// 程序入口
    /// </summary>
    static class Program
    {
        #region Define Function
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            // melnonex.ini 按当前目录的相对路径读写，与程序目录下的其它文件放在一起
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // 语言在创建任何窗体之前生效，LanguageForm 修改后重启程序
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(LanguageManager.CurrentLanguage);
            // Setting the default as well makes threads created later start with the same UI
            // culture instead of the system one.
            CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture;

            Application.EnableVisualStyles();
            // This must run before any window is created, which is why it comes before
            // Application.Run.
            Application.SetCompatibleTextRenderingDefault(false);
            // CatchException sends UI-thread exceptions to the ThreadException handler below
            // instead of the default error dialog; exceptions raised on other threads do not pass
            // through it.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => HandleException(e.Exception);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// 未处理的异常：CustomException 按 LogAdd、ShowToUser、AppExit 记录、提示或退出，其它异常记录并提示
        /// </summary>
        private static void HandleException(Exception ex)
        {
            // Unwraps wrapper exceptions so the inner cause is logged and shown. For example, a
            // TargetInvocationException wrapping a TypeInitializationException that wraps a
            // CustomException resolves to the CustomException, whose flags then apply.
            while ((ex is TypeInitializationException || ex is TargetInvocationException) && ex.InnerException != null)
            {
                ex = ex.InnerException;
            }
            CustomException custom = ex as CustomException;
            if (custom == null || custom.LogAdd)
            {
                LogManager.WriteLog(LogLevel.Error, "Program", ex.ToString());
            }
            if (custom == null || custom.ShowToUser)
            {
                MessageBoxEx.Show(ex.Message, Resources.CommonErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (custom != null && custom.AppExit)
            {
                Application.Exit();
            }
        }
        #endregion
    }
}
