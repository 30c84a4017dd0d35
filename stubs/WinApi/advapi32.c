/*
 * STAND-IN for the Windows API library advapi32.dll, so that the program's P/Invoke calls into it
 * (011 ZalmeDor.Impersonate.ADVAPI32) run under Mono on Linux. Built by stubs/WinApi/WinApi.targets
 * into bin/libwinapi_advapi32.so; velvaVio/App.config maps "advapi32.dll" to it with a Mono <dllmap>.
 * This is not Windows code: there are no Windows accounts here, so no logon succeeds and no token
 * exists. Errors are left in errno, which Mono hands to Marshal.GetLastWin32Error.
 */
#include <errno.h>
#include <stddef.h>

#define ERROR_INVALID_HANDLE 6
#define ERROR_LOGON_FAILURE 1326

/* LogonUserW (LoginUser.ImpersonateUser/ValidateUser): the user name or password is wrong. */
int LogonUserW(const void *user, const void *domain, const void *password, int logonType, int logonProvider, void **token)
{
    (void)user; (void)domain; (void)password; (void)logonType; (void)logonProvider;
    *token = NULL;
    errno = ERROR_LOGON_FAILURE;
    return 0;
}

/* DuplicateToken: no token can be valid. */
int DuplicateToken(void *existingToken, int impersonationLevel, void **duplicateToken)
{
    (void)existingToken; (void)impersonationLevel;
    *duplicateToken = NULL;
    errno = ERROR_INVALID_HANDLE;
    return 0;
}

/* SetThreadToken: a null token ends impersonation (nothing to end); any other token is invalid. */
int SetThreadToken(void *thread, void *token)
{
    (void)thread;
    if (token == NULL)
        return 1;
    errno = ERROR_INVALID_HANDLE;
    return 0;
}

/* ImpersonateLoggedOnUser: no token can be valid. */
int ImpersonateLoggedOnUser(void *token)
{
    (void)token;
    errno = ERROR_INVALID_HANDLE;
    return 0;
}
