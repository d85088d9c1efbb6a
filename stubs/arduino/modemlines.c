/* STAND-IN part of the Arduino transport (see arduino.sh): loaded with LD_PRELOAD. Mono's
 * SerialPort sets RTS and DTR with the modem-line ioctls, which a pseudo-terminal refuses with
 * ENOTTY. For those four requests this shim then keeps the modem-line bits itself. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = 0;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list args;
	va_start(args, request);
	int *bits = va_arg(args, int *);
	va_end(args);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	int result = real_ioctl(fd, request, bits);
	if (result == -1 && errno == ENOTTY) {
		switch (request) {
		case TIOCMGET: *bits = modem_lines; return 0;
		case TIOCMSET: modem_lines = *bits; return 0;
		case TIOCMBIS: modem_lines |= *bits; return 0;
		case TIOCMBIC: modem_lines &= ~*bits; return 0;
		}
	}
	return result;
}
