/*
 * Values follow declaration order: Information 0, Warning 1, Error 2.
 */
namespace ServoDriverRS232
{
    /// <summary>
    /// 日志记录级别
    /// </summary>
    public enum LogLevel
    {
        Information,
        Warning,
        Error
    }
}
