/*
 * Stand-in for the serial device's modem lines (DTR/RTS/CTS/DSR...).
 * There is no serial hardware on the test machines: a pseudo-terminal pair made by socat
 * plays the cable. A pty answers the modem-line ioctls with ENOTTY, so Mono's SerialPort.Open
 * throws. Loaded with LD_PRELOAD, this answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC itself when
 * the real call fails with ENOTTY/EINVAL, keeping the line state in a variable.
 * Build: gcc -shared -fPIC -o libptymodem.so ptymodem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int s_lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && (errno == ENOTTY || errno == EINVAL) && arg)
    {
        int *p = (int *)arg;
        switch (request)
        {
        case TIOCMGET: *p = s_lines; return 0;
        case TIOCMSET: s_lines = *p; return 0;
        case TIOCMBIS: s_lines |= *p; return 0;
        case TIOCMBIC: s_lines &= ~*p; return 0;
        }
    }
    return ret;
}
