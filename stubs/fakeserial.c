/*
 * STAND-IN for the guard-patrol reader (a device) test setup -- NOT the real device.
 *
 * LD_PRELOAD helper for talking to the stand-in reader, which sits behind a
 * pseudo-terminal (/dev/ttyS90 -> /dev/pts/N) instead of a real serial port:
 *  - ioctl: a pty refuses the modem-line requests Mono's SerialPort uses for
 *    DTR/RTS (TIOCMGET/TIOCMSET, also TIOCMBIS/TIOCMBIC). Only for those, when
 *    the real call fails with ENOTTY/EINVAL, pretend success; TIOCMGET then
 *    reports DTR|RTS|CTS|DSR|CD.
 *  - open: a real port drops unread input when it is closed; the pty stays
 *    open (socat holds it), so flush stale input when /dev/ttyS* is opened.
 * Build: gcc -shared -fPIC -O2 -o fakeserial.so fakeserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);
typedef int (*open_fn)(const char *, int, ...);

int ioctl(int fd, unsigned long req, ...)
{
    static ioctl_fn real;
    va_list ap;
    void *arg;
    int rc, saved;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real)
        real = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    rc = real(fd, req, arg);
    if (rc != -1)
        return rc;
    saved = errno;
    if (saved != ENOTTY && saved != EINVAL)
        return rc;
    switch (req) {
    case TIOCMGET:
        if (arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    case TIOCMSET:
    case TIOCMBIS:
    case TIOCMBIC:
        return 0;
    }
    errno = saved;
    return rc;
}

/* flush stale input on a freshly opened /dev/ttyS* that is really a pty slave */
static int after_open(const char *path, int fd)
{
    struct stat st;

    /* UNIX98 pty slaves have majors 136..143 */
    if (fd >= 0 && path && strncmp(path, "/dev/ttyS", 9) == 0 &&
        fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) &&
        major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
        tcflush(fd, TCIFLUSH);
    return fd;
}

/* open or open64 through the real one, with the flush above */
static int open_with(open_fn *real, const char *name, const char *path, int flags, va_list ap)
{
    mode_t mode = 0;

    if ((flags & O_CREAT) || (flags & O_TMPFILE) == O_TMPFILE)
        mode = va_arg(ap, mode_t);
    if (!*real)
        *real = (open_fn)dlsym(RTLD_NEXT, name);
    return after_open(path, (*real)(path, flags, mode));
}

int open(const char *path, int flags, ...)
{
    static open_fn real;
    va_list ap;
    int fd;

    va_start(ap, flags);
    fd = open_with(&real, "open", path, flags, ap);
    va_end(ap);
    return fd;
}

int open64(const char *path, int flags, ...)
{
    static open_fn real;
    va_list ap;
    int fd;

    va_start(ap, flags);
    fd = open_with(&real, "open64", path, flags, ap);
    va_end(ap);
    return fd;
}
