/*
 * Stands in for: the modem-control lines of a real serial port (COM1, the customer pole display).
 *
 * Here the pole display's COM1 is one end of a socat pseudo-terminal pair. Mono's SerialPort sets
 * DTR/RTS when it opens the port (ioctl TIOCMGET/TIOCMSET), which a pseudo-terminal refuses with
 * ENOTTY, so Open() fails with "Inappropriate ioctl for device". Loaded with LD_PRELOAD into the
 * program, this shim answers those modem-line requests as a port with no lines raised would, and
 * passes every other ioctl through unchanged.
 *
 * Built by stubs/devices.sh:  gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}
