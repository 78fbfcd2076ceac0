/*
 * Stand-in for the Windows libraries kernel32.dll and msvcr100.dll (app.config maps both to
 * libwin32.so): only the functions the running code calls, with their Windows meaning.
 */
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* kernel32: milliseconds since start-up, wrapping at 2^32; a pause of ms milliseconds. */
unsigned GetTickCount(void)
{
	struct timespec t;
	clock_gettime(CLOCK_MONOTONIC, &t);
	return (unsigned)(t.tv_sec * 1000 + t.tv_nsec / 1000000);
}

void Sleep(unsigned ms)
{
	struct timespec t = { ms / 1000, (ms % 1000) * 1000000L };
	nanosleep(&t, NULL);
}

/* msvcr100, "C" locale. */
int isdigit(int c)
{
	return c >= '0' && c <= '9';
}

int atoi(const char *s)
{
	return (int)strtol(s, NULL, 10);
}

/* 0 on success; EINVAL (22) for a null argument, ERANGE (34) when src does not fit (dest becomes ""). */
int strcpy_s(char *dest, size_t size, const char *src)
{
	if (!dest || !size)
		return 22;
	if (!src || strlen(src) >= size) {
		dest[0] = 0;
		return src ? 34 : 22;
	}
	strcpy(dest, src);
	return 0;
}
