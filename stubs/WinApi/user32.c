/*
 * STAND-IN for the Windows API library user32.dll, so that the program's P/Invoke calls into it
 * run under Mono on Linux. Built by stubs/WinApi/WinApi.targets into bin/libwinapi_user32.so;
 * velvaVio/App.config maps "user32.dll" to it with a Mono <dllmap>. This is not Windows code:
 * each entry point only gives the answer the program gets on a Windows desktop at rest.
 */

/* GetAsyncKeyState (FrmPopupForm): no key is held down. */
unsigned short GetAsyncKeyState(int vKey)
{
    (void)vKey;
    return 0;
}
