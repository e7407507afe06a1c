/*
 * Adapts an IApplicationLogger to the ILogger contract: the constructor stores the wrapped logger,
 * and WriteLog passes level, module and message to it unchanged.
 */
namespace ServoDriverRS232
{
    public class InternalLogger : ILogger
    {
        // 包装IApplicationLogger接口
        private IApplicationLogger _appLogger;

        public InternalLogger(IApplicationLogger appLogger)
        {
            _appLogger = appLogger;
        }

        #region ILogger 成员

        public void WriteLog(LogLevel level, string module, string message)
        {
            this._appLogger.WriteLog(level, module, message);
        }

        #endregion
    }
}
