/*
 * ptyserial.c - LD_PRELOAD shim that lets Mono's SerialPort open a pseudo-terminal.
 *
 * Why: the card reader stand-in (reader.py) offers a pseudo-terminal in place of a serial port.
 * Mono 6.8's SerialPort.Open sets DTR/RTS with the modem-line ioctls (TIOCMGET, then TIOCMSET);
 * on a pseudo-terminal this kernel answers them with ENOTTY, while Mono only forgives EINVAL, so
 * Open throws "Inappropriate ioctl for device". A real serial port answers them.
 * What: ioctl is wrapped; the modem-line requests on a pseudo-terminal slave are answered as a
 * serial port does (DTR/RTS kept in a per-process variable, DSR/CTS/CD reported set); every other
 * request, and every other fd, goes to the real ioctl.
 *
 * Build: gcc -shared -fPIC -O2 -o ptyserial.so ptyserial.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyserial.so mono Selteno.exe
 * Set PTYSERIAL_LOG=1 to log each request answered here to stderr.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int lines = TIOCM_DTR | TIOCM_RTS;             /* the bits the program sets */
static const int inputs = TIOCM_DSR | TIOCM_CTS | TIOCM_CD; /* what a connected device shows */

static int is_pty_slave(int fd)
{
    struct stat st;
    /* Unix98 pty slaves: majors 136-143 */
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) &&
           major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && is_pty_slave(fd)) {
        int *bits = arg;
        if (getenv("PTYSERIAL_LOG"))
            fprintf(stderr, "ptyserial: fd %d request 0x%lx\n", fd, request);
        if (!bits) { errno = EFAULT; return -1; }
        switch (request) {
        case TIOCMGET: *bits = lines | inputs; break;
        case TIOCMSET: lines = *bits & (TIOCM_DTR | TIOCM_RTS); break;
        case TIOCMBIS: lines |= *bits & (TIOCM_DTR | TIOCM_RTS); break;
        case TIOCMBIC: lines &= ~*bits; break;
        }
        return 0;
    }
    return real_ioctl(fd, request, arg);
}
