using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ServoDriverRS232
{
    /// <summary>
    /// Finds the first visible top-level window of the current process that has no owner.
    /// </summary>
    public class WindowOperate
    {
        /// <summary>
        /// 枚举窗口时使用的回调委托
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="lParam">额外参数</param>
        /// <returns>结果</returns>
        private delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

        [
        System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)
        ]

        /// <summary>
        /// 查找窗口
        /// </summary>
        /// <param name="callback">要调用的回调方法名</param>
        /// <param name="extraData">不要的数据</param>
        /// <returns>是否成功</returns>
        private static extern bool EnumWindows(EnumThreadWindowsCallback callback, IntPtr extraData);

        [
        System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)
        ]

        /// <summary>
        /// 获取Windows 线程进程标识
        /// </summary>
        /// <param name="handle">窗口句柄</param>
        /// <param name="processId">进程标识</param>
        /// <returns>线程标识</returns>
        public static extern int GetWindowThreadProcessId(HandleRef handle, out int processId);

        [
        System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true)
        ]

        /// <summary>
        /// 获取窗口
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="uCmd">关系命令</param>
        /// <returns>相关窗口句柄</returns>
        public static extern IntPtr GetWindow(HandleRef hWnd, int uCmd);

        [
        System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)
        ]

        /// <summary>
        /// 窗口是否可见
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <returns>是否可见</returns>
        public static extern bool IsWindowVisible(HandleRef hWnd);

        /// <summary>
        /// 是否有主窗口
        /// </summary>
        private bool haveMainWindow;

        /// <summary>
        /// 主窗口句柄
        /// </summary>
        private IntPtr mainWindowHandle = IntPtr.Zero;

        /// <summary>
        /// 进程编号
        /// </summary>
        private int processId;

        /// <summary>
        /// 获取主窗口的句柄
        /// </summary>
        /// <returns>主窗口句柄</returns>
        public IntPtr GetMainWindowHandle()
        {
            // We only do the check if we don't already have a window handle
            if (!this.haveMainWindow)
            {
                // The handle is cached after the first search even when nothing matched. A call
                // made before the main window is shown keeps returning IntPtr.Zero on this
                // instance.
                this.mainWindowHandle = IntPtr.Zero;
                this.processId = Process.GetCurrentProcess().Id;

                // Ask Windows to enumerate all of the top level windows of the
                // oppened applications
                EnumThreadWindowsCallback callback = new EnumThreadWindowsCallback(this.EnumWindowsCallback);
                // The return value is not checked because enumeration is stopped on purpose once a
                // window is found.
                WindowOperate.EnumWindows(callback, IntPtr.Zero);

                // Keeps the delegate reachable until EnumWindows has returned, so native code
                // never calls a collected delegate.
                GC.KeepAlive(callback);
                this.haveMainWindow = true;
            }

            return this.mainWindowHandle;
        }

        /// <summary>
        /// 枚举回调
        /// </summary>
        /// <param name="handle">窗口句柄</param>
        /// <param name="extraParameter">额外参数</param>
        /// <returns>枚举是否继续</returns>
        private bool EnumWindowsCallback(IntPtr handle, IntPtr extraParameter)
        {
            int num;
            // HandleRef with this keeps the instance alive for the length of the native call.
            WindowOperate.GetWindowThreadProcessId(new HandleRef(this, handle), out num);
            if ((num == this.processId) && this.IsMainWindow(handle))
            {
                this.mainWindowHandle = handle;
                // Returning false stops EnumWindows, so the first matching window in enumeration
                // order wins.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 是否为主窗口判断
        /// </summary>
        /// <param name="handle">窗口句柄</param>
        /// <returns>是否为主窗口</returns>
        private bool IsMainWindow(IntPtr handle)
        {
            // uCmd 4 is GW_OWNER. A window that has an owner, such as a dialog, is never taken as
            // the main window.
            if (WindowOperate.GetWindow(new HandleRef(this, handle), 4) != IntPtr.Zero)
            {
                return false;
            }

            return WindowOperate.IsWindowVisible(new HandleRef(this, handle));
        }
    }
}
