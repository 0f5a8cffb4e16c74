/* modemshim: LD_PRELOAD library that gives a pseudo-terminal modem lines, so that Mono's
 * SerialPort (whose Open(), CtsHolding, RtsEnable and DtrEnable use TIOCMGET/TIOCMSET/TIOCMBIS/
 * TIOCMBIC) works on the device stand-ins of stubs/devices/sim.py.
 * Only when a TIOCM* request fails with ENOTTY/EINVAL on a tty (a pty) are the lines emulated,
 * in the pty's shared struct winsize: ws_xpixel = lines the device drives (CTS, DSR, CD, RI),
 * ws_ypixel = lines the program drives (RTS, DTR). A real serial port passes through untouched.
 * On those ports it also gives ReadExisting() on an empty buffer the .NET answer, an empty
 * string at once: Mono's SerialPort polls for input before every read, even of 0 bytes, and
 * throws TimeoutException when none comes. poll() reports an idle port readable and read()
 * then waits the poll's timeout itself, unless it was asked for 0 bytes.
 * Build: gcc -shared -fPIC -O2 -o libmodemshim.so modemshim.c -ldl   (stubs/devices/start.sh does it)
 * Use:   LD_PRELOAD=/path/libmodemshim.so mono program.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <sys/file.h>
#include <sys/ioctl.h>
#include <unistd.h>

#define DEVICE_LINES (TIOCM_CTS | TIOCM_DSR | TIOCM_CAR | TIOCM_RNG)
#define PROGRAM_LINES (TIOCM_RTS | TIOCM_DTR)
#define MAXFD 1024

static char emulated[MAXFD];     /* ports whose modem lines are emulated */
static int pending[MAXFD];       /* poll timeout + 2 owed by the next read, 0 if none */

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real_ioctl(fd, req, arg);
    if (rc == 0 || (req != TIOCMGET && req != TIOCMSET && req != TIOCMBIS && req != TIOCMBIC))
        return rc;
    int err = errno;
    if ((err != ENOTTY && err != EINVAL) || !isatty(fd) || !arg) { errno = err; return rc; }

    struct winsize ws;
    int *bits = (int *)arg;
    if (fd >= 0 && fd < MAXFD) emulated[fd] = 1;
    flock(fd, LOCK_EX);
    rc = real_ioctl(fd, TIOCGWINSZ, &ws);
    if (rc == 0) {
        if (req == TIOCMGET) *bits = (ws.ws_xpixel & DEVICE_LINES) | (ws.ws_ypixel & PROGRAM_LINES);
        else {
            if (req == TIOCMSET) ws.ws_ypixel = *bits & PROGRAM_LINES;
            else if (req == TIOCMBIS) ws.ws_ypixel |= *bits & PROGRAM_LINES;
            else ws.ws_ypixel &= ~(*bits & PROGRAM_LINES);
            rc = real_ioctl(fd, TIOCSWINSZ, &ws);
        }
    }
    flock(fd, LOCK_UN);
    if (rc != 0) errno = err;
    return rc;
}

static int (*real_poll)(struct pollfd *, nfds_t, int);

int poll(struct pollfd *fds, nfds_t n, int timeout)
{
    if (!real_poll) real_poll = (int (*)(struct pollfd *, nfds_t, int))dlsym(RTLD_NEXT, "poll");
    int fd = fds[0].fd;
    if (n != 1 || fds[0].events != POLLIN || fd < 0 || fd >= MAXFD || !emulated[fd] || !isatty(fd))
        return real_poll(fds, n, timeout);
    int rc = real_poll(fds, n, 0);
    if (rc != 0) return rc;
    fds[0].revents = POLLIN;
    pending[fd] = timeout + 2;
    return 1;
}

ssize_t read(int fd, void *buf, size_t count)
{
    static ssize_t (*real_read)(int, void *, size_t);
    if (!real_read) real_read = (ssize_t (*)(int, void *, size_t))dlsym(RTLD_NEXT, "read");
    if (fd >= 0 && fd < MAXFD && pending[fd]) {
        struct pollfd p = { fd, POLLIN, 0 };
        int timeout = pending[fd] - 2;
        pending[fd] = 0;
        if (count > 0 && real_poll(&p, 1, timeout) == 0) { errno = EAGAIN; return -1; }
    }
    return real_read(fd, buf, count);
}
