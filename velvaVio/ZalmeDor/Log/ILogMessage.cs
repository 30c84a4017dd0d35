/*
 * One log entry: its timestamp, its LogLevelEnum level, the name of the application it came from,
 * and the message text.
 */
using System;

namespace ZalmeDor.Log
{
    public interface ILogMessage
    {
        DateTime DateTime
        {
            get;
            set;
        }

        LogLevelEnum LogType
        {
            get;
            set;
        }

        string Application
        {
            get;
            set;
        }

        string Message
        {
            get;
            set;
        }      
    }
}
