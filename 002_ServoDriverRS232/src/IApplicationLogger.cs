namespace ServoDriverRS232
{
    /// <summary>
    /// The application's logger that InternalLogger wraps.
    /// </summary>
    public interface IApplicationLogger
    {
        void WriteLog(LogLevel level, string module, string message);
    }
}
