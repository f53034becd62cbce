/*
 * Stand-in for a serial port's modem lines on a pseudo-terminal, for Mono on Linux.
 * Mono's SerialPort.Open reads and sets the DTR/RTS lines (ioctl TIOCMGET/TIOCMSET), which a
 * pseudo-terminal does not have (ENOTTY), so Open fails. Preloaded, this library answers those
 * calls on a pseudo-terminal as a port with no lines raised would, so that a socat pseudo-terminal
 * pair can stand for the Bluetooth dongle's COM port. Every other ioctl goes through unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return result;
}
