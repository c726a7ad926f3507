/* Stand-in for kernel32.dll, built as libkernel32.so: the system's version and Sleep. */
#include <stdint.h>
#include <time.h>

/* An NT-family version (high bit clear): 10.0, build 19041. */
uint32_t GetVersion(void) { return (19041u << 16) | 10u; }

void Sleep(uint32_t milliseconds)
{
    struct timespec t = { milliseconds / 1000, (long)(milliseconds % 1000) * 1000000L };
    nanosleep(&t, NULL);
}
