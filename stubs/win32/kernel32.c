/* Stand-in for Windows kernel32.dll on Linux: the calls the program makes.
 * A process handle is a descriptor of /proc/<pid>/mem (plus one, so that 0 stays "failed");
 * LoadLibrary and GetProcAddress are dlopen and dlsym. The two process protections only
 * record what they were asked and succeed. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <unistd.h>

intptr_t OpenProcess(unsigned int access, int inherit, unsigned int pid)
{
    char path[64];
    snprintf(path, sizeof path, "/proc/%u/mem", pid);
    int fd = open(path, O_RDONLY);
    return fd < 0 ? 0 : (intptr_t)fd + 1;
}

int ReadProcessMemory(intptr_t process, intptr_t address, void *buffer, size_t size, size_t *read)
{
    ssize_t n = process ? pread((int)process - 1, buffer, size, (off_t)address) : -1;
    if (read)
        *read = n < 0 ? 0 : (size_t)n;
    return n == (ssize_t)size;
}

int CloseHandle(intptr_t handle)
{
    return handle && close((int)handle - 1) == 0;
}

void *LoadLibrary(const char *name)
{
    return dlopen(name, RTLD_NOW);
}

void *GetProcAddress(void *module, const char *name)
{
    return module ? dlsym(module, name) : NULL;
}

unsigned int mitigation_policy = (unsigned int)-1;
unsigned int dep_policy;

int SetProcessMitigationPolicy(int policy, const unsigned int *buffer, size_t length)
{
    mitigation_policy = (unsigned int)policy;
    return 1;
}

int SetProcessDEPPolicy(unsigned int flags)
{
    dep_policy = flags;
    return 1;
}
