/*
 * Stands in for the modem-control lines (DTR, RTS, CTS, DSR, CD) of a real serial port when the
 * port the program opens is one end of a pseudo-terminal, as the controller stand-in in
 * stubs/controller provides it. Linux answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC on a pty with
 * ENOTTY, and Mono's SerialPort.Open then throws "Inappropriate ioctl for device" while it sets
 * DTR. Preloaded (LD_PRELOAD), this answers those four requests from a per-process line state
 * whenever the real ioctl refuses them; every other request goes to the real ioctl unchanged.
 * A pty also keeps 8 data bits without parity whatever is asked, so glibc's tcsetattr fails with
 * EINVAL when a port is opened again with the same settings (7 bits, even parity: nothing it asked
 * for could be changed); for a pty that is taken as done, as a serial port would have done it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

static int (*real_ioctl)(int, unsigned long, void *);

/* A terminal whose modem-control lines the real ioctl refuses: a pseudo-terminal. */
static int is_pty(int fd)
{
    int state;
    return isatty(fd) && (real_ioctl(fd, TIOCMGET, &state) == -1) && (errno == ENOTTY);
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (real_ioctl == 0)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if ((result == -1) && ((errno == ENOTTY) || (errno == EINVAL)))
    {
        switch (request)
        {
            case TIOCMGET: *(int *)arg = lines; return 0;
            case TIOCMSET: lines = *(int *)arg; return 0;
            case TIOCMBIS: lines |= *(int *)arg; return 0;
            case TIOCMBIC: lines &= ~*(int *)arg; return 0;
        }
    }
    return result;
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    int result;

    if (real_tcsetattr == 0)
    {
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    }
    if (real_ioctl == 0)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_tcsetattr(fd, optional_actions, termios_p);
    if ((result == -1) && (errno == EINVAL))
    {
        if (is_pty(fd))
        {
            return 0;
        }
        errno = EINVAL;
    }
    return result;
}
