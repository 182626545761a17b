/*
 * Stand-in part: the serial line to the alarm panel device. The device is a host these machines
 * lack, so its serial line is a pseudo-terminal pair made by socat (see serial-line.sh).
 *
 * Mono's System.IO.Ports.SerialPort sets and reads the modem lines (DTR, RTS, CD...) with
 * ioctl TIOCMBIS/TIOCMBIC/TIOCMSET/TIOCMGET, which a pseudo-terminal refuses with ENOTTY
 * ("Inappropriate ioctl for device"), so SerialPort.Open fails on it. Preloaded with
 * LD_PRELOAD, this shim lets those four requests succeed where the device refuses them: it keeps
 * the lines of each descriptor itself, and reports carrier, DSR and CTS as present. Every other
 * request, and these four on a real serial port, go to the C library unchanged.
 *
 * A pseudo-terminal also keeps what was sent to it while nobody had it open, which a serial port
 * does not: so when a process opens a pseudo-terminal as a serial port (O_NOCTTY, as Mono does),
 * the shim drops the bytes waiting in it.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <fcntl.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

#define MAX_FD 4096

static int lines[MAX_FD];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    ret = real_ioctl(fd, request, arg);
    if (ret == 0 || errno != ENOTTY || fd < 0 || fd >= MAX_FD)
        return ret;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return ret;

    switch (request)
    {
    case TIOCMGET: *(int *)arg = lines[fd] | TIOCM_CAR | TIOCM_DSR | TIOCM_CTS; break;
    case TIOCMSET: lines[fd] = *(int *)arg; break;
    case TIOCMBIS: lines[fd] |= *(int *)arg; break;
    case TIOCMBIC: lines[fd] &= ~*(int *)arg; break;
    }
    errno = 0;
    return 0;
}

/* Pseudo-terminal slaves have the major numbers 136 to 143 (Unix98 ptys). */
static int opened_as_serial_port(int fd, int flags)
{
    struct stat st;

    if (fd >= 0 && (flags & O_NOCTTY) && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
        tcflush(fd, TCIFLUSH);
    return fd;
}

int open(const char *path, int flags, ...)
{
    static int (*real_open)(const char *, int, ...);
    va_list ap;
    mode_t mode;

    va_start(ap, flags);
    mode = (flags & O_CREAT) ? va_arg(ap, mode_t) : 0;
    va_end(ap);
    if (!real_open)
        real_open = (int (*)(const char *, int, ...))dlsym(RTLD_NEXT, "open");
    return opened_as_serial_port(real_open(path, flags, mode), flags);
}

int open64(const char *path, int flags, ...)
{
    static int (*real_open64)(const char *, int, ...);
    va_list ap;
    mode_t mode;

    va_start(ap, flags);
    mode = (flags & O_CREAT) ? va_arg(ap, mode_t) : 0;
    va_end(ap);
    if (!real_open64)
        real_open64 = (int (*)(const char *, int, ...))dlsym(RTLD_NEXT, "open64");
    return opened_as_serial_port(real_open64(path, flags, mode), flags);
}
