/*
 * Stand-in for Windows API entry points (user32.dll, ole32.dll) that the program P/Invokes; there is
 * no Windows here. Built into bin/libwinapi.so by WinApi.targets; each assembly that calls one maps
 * the Windows DLL name to it with a Mono dllmap in its <assembly>.dll.config.
 */

/*
 * Ole32 CoRegisterMessageFilter (001 MessageFilter.Register/Revoke): there is no COM message loop,
 * so nothing is registered; no previous filter is handed back and the call succeeds (S_OK).
 */
int CoRegisterMessageFilter(void *newFilter, void **oldFilter)
{
    if (oldFilter)
        *oldFilter = 0;
    return 0;
}

/*
 * User32 MsgWaitForMultipleObjects (001 BaseExcelApp.WaitFroReady): no handles are waited on, so
 * the wait always ends by its time-out (WAIT_TIMEOUT).
 */
int MsgWaitForMultipleObjects(int nCount, void *pHandles, short bWaitAll, int dwMilliseconds, int dwWakeMask)
{
    return 258;
}
