/* Stand-in: serial shim for pseudo-terminals, loaded with LD_PRELOAD.
 * A pseudo-terminal has no modem lines, so the kernel answers ENOTTY to TIOCMGET/TIOCMSET/
 * TIOCMBIS/TIOCMBIC and Mono's SerialPort and avrdude fail to open the box stand-in's port.
 * This answers those four requests itself, keeping the lines in one variable. And when the box
 * stand-in stops, a read on its port gives EIO, as an unplugged USB serial device does, instead
 * of the end of file that a hung-up pseudo-terminal gives. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <unistd.h>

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

ssize_t read(int fd, void *buffer, size_t count)
{
    static ssize_t (*realRead)(int, void *, size_t);
    struct stat status;
    if (!realRead)
        realRead = (ssize_t (*)(int, void *, size_t))dlsym(RTLD_NEXT, "read");
    ssize_t result = realRead(fd, buffer, count);
    /* Pseudo-terminal slaves have the majors 136 to 143. */
    if (result == 0 && count > 0 && fstat(fd, &status) == 0 && S_ISCHR(status.st_mode)
        && major(status.st_rdev) >= 136 && major(status.st_rdev) <= 143) {
        errno = EIO;
        return -1;
    }
    return result;
}
