/* Stand-in for the modem-control lines and the parity of a serial port. Mono's SerialPort reads
 * and sets the modem lines (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC), which a pseudo-terminal
 * refuses with ENOTTY; this library, loaded with LD_PRELOAD, lets those calls succeed so that a
 * program can open, read and write the pseudo-terminal that stands in for the port.
 * A pseudo-terminal keeps no parity: it drops PARENB from the settings it is given, and glibc's
 * tcsetattr then fails with EINVAL when nothing else changed (a port opened with even parity does
 * not open again). On that failure tcsetattr here asks for the settings without parity, which the
 * pseudo-terminal can hold.
 *   gcc -shared -fPIC -o libptyioctl.so ptyioctl.c -ldl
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
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argument);
    if (result < 0 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)argument = 0;
        errno = 0;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int actions, const struct termios *settings)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios held;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    if (real_tcsetattr(fd, actions, settings) == 0)
        return 0;
    if (errno != EINVAL || !(settings->c_cflag & PARENB))
        return -1;
    held = *settings;
    held.c_cflag &= ~(PARENB | PARODD);
    return real_tcsetattr(fd, actions, &held);
}
