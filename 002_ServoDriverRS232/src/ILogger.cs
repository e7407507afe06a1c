/*
 * Contract for writing one message tagged with a level and module name.
 */
namespace ServoDriverRS232
{
    public interface ILogger
    {
        void WriteLog(LogLevel level, string module, string message);
    }
}
