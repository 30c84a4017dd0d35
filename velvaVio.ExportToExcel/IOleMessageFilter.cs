using System;
using System.Runtime.InteropServices;

namespace velvaVio.ExportToExcel
{
    ///COM interface
    [Guid("00000016-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleMessageFilter
    {
        /// <summary>
        /// PreserveSig hands the int return value to COM as it is instead of turning it into an
        /// exception.
        /// </summary>
        [PreserveSig]
        int HandleInComingCall(
           int dwCallType,
           System.IntPtr hTaskCaller,
           int dwTickCount,
           System.IntPtr lpInterfaceInfo);

        [PreserveSig]
        int RetryRejectedCall(
           System.IntPtr hTaskCallee,
           int dwTickCount,
           int dwRejectType);

        [PreserveSig]
        int MessagePending(
           System.IntPtr hTaskCallee,
           int dwTickCount,
           int dwPendingType);
    }


    /// <summary>
    /// oLE Message Filter
    /// </summary>
    public class MessageFilter : IOleMessageFilter
    {
 
        //Message filter that serves as OLE message filter. When OLE
        //is waiting for an incoming call, it calls our HandleInComingCall 
        //function. When a response is received it calls RetryRejectedCall
        //and MessagePending. 

        //Helps to resolve COM Errors
        //OLE came in when a message was pending in the queue
        //The server is busy
        //The call was rejected

        //COM API to register and revoke the filter
        [DllImport("Ole32.dll")]
        private static extern int CoRegisterMessageFilter(
           IOleMessageFilter newFilter,
           out IOleMessageFilter oldFilter);

        //To Register the filter
        public static void Register()
        {
            // The new filter replaces whatever this thread had. The previous one is discarded, so
            // Revoke leaves no filter rather than restoring it.
            IOleMessageFilter newFilter = new MessageFilter();
            IOleMessageFilter oldFilter = null;
            CoRegisterMessageFilter(newFilter, out oldFilter);
        }

        //To Revoke the filter
        public static void Revoke()
        {
            IOleMessageFilter oldFilter = null;
            // Passing null removes the filter from the thread.
            CoRegisterMessageFilter(null, out oldFilter);
        }

        //Implement the IOLEMessageFilter Interface
        int IOleMessageFilter.HandleInComingCall(
           int dwCallType,
           System.IntPtr hTaskCaller,
           int dwTickCount,
           System.IntPtr lpInterfaceInfo)
        {
            // 0 accepts every incoming call.
            return 0;
        }

        /// <summary>
        /// Only a retry-later rejection is retried. Any other reject type returns -1, so the call
        /// fails back to the caller.
        /// </summary>
        int IOleMessageFilter.RetryRejectedCall(
           System.IntPtr hTaskCallee,
           int dwTickCount,
           int dwRejectType)
        {
            if (dwRejectType == 2)
            // flag = SERVERCALL_RETRYLATER.
            {
                // Retry the thread call immediately if return >=0 & 
                // <100. 99 == retry later.
                return 99;
            }
            // Too busy; cancel call.
            return -1;
        }

        int IOleMessageFilter.MessagePending(
           System.IntPtr hTaskCallee,
           int dwTickCount,
           int dwPendingType)
        {
            //Return the flag PENDINGMSG_WAITNOPROCESS.
            return 2;
        }
    }
}
