/*
 * STAND-IN for the Windows API library ole32.dll, so that the program's P/Invoke calls into it
 * run under Mono on Linux. Built by stubs/WinApi/WinApi.targets into bin/libwinapi_ole32.so;
 * velvaVio/App.config maps "Ole32.dll" to it with a Mono <dllmap>. This is not Windows code:
 * each entry point only gives the answer the program gets on a Windows desktop at rest.
 */

/* CoRegisterMessageFilter (001 MessageFilter.Register/Revoke): there is no COM call to filter, so
   nothing is kept; no previous filter is handed back and the call succeeds (S_OK). */
int CoRegisterMessageFilter(void *newFilter, void **oldFilter)
{
    (void)newFilter;
    if (oldFilter)
        *oldFilter = 0;
    return 0;
}
