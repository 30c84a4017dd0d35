/*
 * STAND-IN for the Windows API library kernel32.dll, so that the program's P/Invoke calls into it
 * (011 ZalmeDor.Impersonate.ADVAPI32) run under Mono on Linux. Built by stubs/WinApi/WinApi.targets
 * into bin/libwinapi_kernel32.so; velvaVio/App.config maps "kernel32.dll" to it with a Mono <dllmap>.
 * This is not Windows code: each entry point gives the answer Windows gives for the handles the
 * advapi32 stand-in hands out (none). Errors are left in errno, which Mono hands to
 * Marshal.GetLastWin32Error.
 */
#include <errno.h>
#include <stddef.h>

#define ERROR_MR_MID_NOT_FOUND 317

/* GetCurrentThread: the pseudo handle of the calling thread, as on Windows. */
void *GetCurrentThread(void)
{
    return (void *)(ptrdiff_t)-2;
}

/* CloseHandle: nothing is held open. */
int CloseHandle(void *handle)
{
    (void)handle;
    return 1;
}

/* FormatMessageA (LoginUser.GetErrorMessage): no message texts are held here. */
unsigned int FormatMessageA(unsigned int flags, const void *source, unsigned int messageId, unsigned int languageId,
                            void **buffer, unsigned int size, void *arguments)
{
    (void)flags; (void)source; (void)messageId; (void)languageId; (void)size; (void)arguments;
    errno = ERROR_MR_MID_NOT_FOUND;
    return 0;
}

/* LocalFree: the stand-ins allocate nothing, so there is nothing to free; NULL means success. */
void *LocalFree(void *memory)
{
    (void)memory;
    return NULL;
}
