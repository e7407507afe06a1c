/*
 * An exception that carries three flags for its handlers: whether to show it to the user, whether
 * the application should exit, and whether to log it, with logging on by default.
 */
using System;

namespace ServoDriverRS232
{
    /// <summary>
    /// 自定义异常
    /// </summary>
    public class CustomException : Exception
    {
        public bool ShowToUser;
        public bool AppExit;
        public bool LogAdd = true;

        public CustomException(string message)
            : base(message)
        {

        }

        public CustomException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        public CustomException(bool show, string message)
            : base(message)
        {
            ShowToUser = show;
        }
    }
}
