/*
 * A log sink that receives ILogMessage entries, with initialize and close calls and a LogLevel
 * setting.
 */
using System;

namespace ZalmeDor.Log
{
    /// <summary>
    /// Each level is a distinct bit, so a filter can combine them; for example, Warning | Error =
    /// 0x0018, and All sets all low 16 bits.
    /// </summary>
    [Flags]
    public enum LogLevelEnum
    {
        Debug = 0x0001, Info = 0x0002, Success = 0x0004, Warning = 0x0008, Error = 0x0010, Fatal = 0x0020, All=0xFFFF
    }
    public interface ILogProvider
    {
        void Initialize();
        bool IsInitialize
        {
            get;
        }

        LogLevelEnum LogLevel
        {
            get;
            set;
        }

        string Name
        {
            get;
        }

        void Add(ILogMessage iLogMessage);
        void Close();
    }
}
