/* Stand-in for KERNEL32.dll: the tick count and the file calls the library makes, on POSIX.
   A file handle is its descriptor plus one, so that no open file has a null handle. */
#include <fcntl.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include "stubs.h"

STDCALL unsigned GetTickCount(void)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (unsigned)((unsigned long long)now.tv_sec * 1000u + (unsigned long long)now.tv_nsec / 1000000u);
}

/* Only the open that LogToFile asks for: write access, creating the file or emptying it. */
STDCALL void *CreateFileA(const char *name, unsigned access, unsigned share, void *security,
                          unsigned creation, unsigned flags, void *template_file)
{
    int fd = open(name, O_WRONLY | O_CREAT | O_TRUNC, 0666);
    return fd < 0 ? (void *)-1 : (void *)(long)(fd + 1);
}

STDCALL int CloseHandle(void *handle)
{
    return close((int)(long)handle - 1) == 0;
}

STDCALL int DeleteFileA(const char *name)
{
    return unlink(name) == 0;
}

STDCALL int CreateDirectoryA(const char *name, void *security)
{
    return mkdir(name, 0777) == 0;
}
