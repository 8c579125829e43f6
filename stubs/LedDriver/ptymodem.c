/*
 * Part of the LED driver stand-in: the programmer's USB serial line is a pseudo-terminal here,
 * and a pseudo-terminal has no modem lines, so Mono's SerialPort.Open fails on TIOCMGET. Loaded
 * with LD_PRELOAD, this answers the modem-line ioctls that a pseudo-terminal refuses as a serial
 * port with DSR, CTS and CD up would, keeping DTR and RTS as set. Every other call is unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines = TIOCM_DTR | TIOCM_RTS;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && isatty(fd) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        int *v = (int *)arg;
        if (request == TIOCMGET) *v = lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        else if (request == TIOCMSET) lines = *v;
        else if (request == TIOCMBIS) lines |= *v;
        else lines &= ~*v;
        errno = 0;
        return 0;
    }
    return r;
}
