/* Stand-in: serial shim for pseudo-terminals, loaded with LD_PRELOAD.
 * A pseudo-terminal has no modem lines, so the kernel answers ENOTTY to TIOCMGET/TIOCMSET/
 * TIOCMBIS/TIOCMBIC and Mono's SerialPort and avrdude fail to open the box stand-in's port.
 * This answers those four requests itself, keeping the lines in one variable. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modemLines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*realIoctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!realIoctl)
        realIoctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = realIoctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET: *(int *)arg = modemLines; return 0;
        case TIOCMSET: modemLines = *(int *)arg; return 0;
        case TIOCMBIS: modemLines |= *(int *)arg; return 0;
        case TIOCMBIC: modemLines &= ~*(int *)arg; return 0;
        }
    }
    return result;
}
