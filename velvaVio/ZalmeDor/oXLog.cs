using ZalmeDor.Services;

namespace ZalmeDor
{
    /// <summary>
    /// Simple access to the log service held by oXServices.
    /// </summary>
    public sealed class oXLog
    {
        private oXLog()
        {
        }

        public static ILogService Log
        {
            get { return (ILogService)oXServices.Services.GetService(typeof(ILogService)); }
        }
    }
}
