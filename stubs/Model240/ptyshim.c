/* Stand-in for a real serial port's driver (LD_PRELOAD shim), where the program opens a pseudo-terminal.
 * Mono's SerialPort.Open() with RtsEnable = true asks for the modem lines; a pseudo-terminal answers
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY. This answers them as a port with no lines set would.
 * Mono's SerialPort.ReadExisting() with nothing to read waits for data (it polls with the infinite read
 * timeout before a read of 0 bytes), where the program expects an empty string at once, as on Windows:
 * such a poll on a terminal answers at once, and the read that follows waits only when it wants bytes. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int (*real_poll)(struct pollfd *, nfds_t, int);
static char waiting[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}

int poll(struct pollfd *fds, nfds_t nfds, int timeout)
{
    int available = 0;
    if (!real_poll)
        real_poll = (int (*)(struct pollfd *, nfds_t, int))dlsym(RTLD_NEXT, "poll");
    if (nfds == 1 && timeout == -1 && fds[0].events == POLLIN && fds[0].fd >= 0 && fds[0].fd < 1024 &&
        isatty(fds[0].fd) && ioctl(fds[0].fd, FIONREAD, &available) == 0 && available == 0) {
        waiting[fds[0].fd] = 1;
        fds[0].revents = POLLIN;
        return 1;
    }
    return real_poll(fds, nfds, timeout);
}

ssize_t read(int fd, void *buffer, size_t count)
{
    static ssize_t (*real_read)(int, void *, size_t);
    if (!real_read)
        real_read = (ssize_t (*)(int, void *, size_t))dlsym(RTLD_NEXT, "read");
    if (fd >= 0 && fd < 1024 && waiting[fd]) {
        waiting[fd] = 0;
        if (count == 0)
            return 0;
        struct pollfd wait_for_data = { fd, POLLIN, 0 };
        real_poll(&wait_for_data, 1, -1);
    }
    return real_read(fd, buffer, count);
}
