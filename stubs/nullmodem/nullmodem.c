/*
 * Stand-in for a serial line's modem lines and parity bit, loaded with LD_PRELOAD into the
 * process that opens the port. A pty (the board stand-in's port) has no modem lines, and Mono's
 * SerialPort.Open fails on them; here TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC that fail
 * with ENOTTY answer success, TIOCMGET with no line set. A pty has no parity bit either: a
 * tcsetattr with PARENB that fails with EINVAL is tried once more without PARENB and PARODD.
 * Every other call goes on as it is.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result < 0 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr) real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int result = real_tcsetattr(fd, optional_actions, termios_p);
    if (result < 0 && errno == EINVAL && (termios_p->c_cflag & PARENB)) {
        struct termios without = *termios_p;
        without.c_cflag &= ~(PARENB | PARODD);
        return real_tcsetattr(fd, optional_actions, &without);
    }
    return result;
}
