/* Stand-in for Winsock's raw capture (SIO_RCVALL) on Linux, loaded with LD_PRELOAD.
 * socket(AF_INET, SOCK_RAW, IPPROTO_IP) becomes a packet socket that receives every IPv4 packet
 * from its IP header on; bind takes, as Winsock's does, only an address of this machine, and the
 * SIO_RCVALL ioctl on it is accepted. */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <dlfcn.h>
#include <errno.h>
#include <ifaddrs.h>
#include <linux/if_ether.h>
#include <stdarg.h>
#include <sys/socket.h>
#include <unistd.h>

#define SIO_RCVALL 0x98000001UL
#define MAX_FD 4096

static unsigned char capture[MAX_FD];

int socket(int domain, int type, int protocol)
{
    static int (*real)(int, int, int);
    if (!real)
        real = dlsym(RTLD_NEXT, "socket");
    if (domain == AF_INET && (type & 0xff) == SOCK_RAW && protocol == 0) {
        int fd = real(AF_PACKET, SOCK_DGRAM | (type & ~0xff), htons(ETH_P_IP));
        if (fd >= 0 && fd < MAX_FD)
            capture[fd] = 1;
        return fd;
    }
    return real(domain, type, protocol);
}

int bind(int fd, const struct sockaddr *address, socklen_t length)
{
    static int (*real)(int, const struct sockaddr *, socklen_t);
    if (!real)
        real = dlsym(RTLD_NEXT, "bind");
    if (fd >= 0 && fd < MAX_FD && capture[fd]) {
        struct ifaddrs *list, *each;
        int found = 0;
        if (getifaddrs(&list) != 0)
            return -1;
        for (each = list; each; each = each->ifa_next)
            if (each->ifa_addr && each->ifa_addr->sa_family == AF_INET &&
                ((struct sockaddr_in *)each->ifa_addr)->sin_addr.s_addr == ((const struct sockaddr_in *)address)->sin_addr.s_addr)
                found = 1;
        freeifaddrs(list);
        if (found)
            return 0;
        errno = EADDRNOTAVAIL;
        return -1;
    }
    return real(fd, address, length);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list arguments;
    va_start(arguments, request);
    void *argument = va_arg(arguments, void *);
    va_end(arguments);
    if (!real)
        real = dlsym(RTLD_NEXT, "ioctl");
    if (fd >= 0 && fd < MAX_FD && capture[fd] && (unsigned int)request == (unsigned int)SIO_RCVALL)
        return 0;
    return real(fd, request, argument);
}

int close(int fd)
{
    static int (*real)(int);
    if (!real)
        real = dlsym(RTLD_NEXT, "close");
    if (fd >= 0 && fd < MAX_FD)
        capture[fd] = 0;
    return real(fd);
}
