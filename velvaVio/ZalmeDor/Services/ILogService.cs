/*
 * Logging front end with one method per level and two Write overloads; ILogProvider sinks are
 * registered through AddLogProvider.
 */
using ZalmeDor.Log;

namespace ZalmeDor.Services
{
    public interface ILogService
    {
        void Debug(string msg);
        void Info(string msg);
        void Warning(string msg);
        void Error(string msg);
        void Fatal(string msg);
        void Write(string msg, LogLevelEnum logLevel);
        void Write(ILogMessage iLogMessage);

        void AddLogProvider(ILogProvider iLogProvider);     
    }
}
