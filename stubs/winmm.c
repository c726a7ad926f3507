/* Stand-in for winmm.dll, built as libwinmm.so: timeGetTime counts milliseconds from a monotonic clock. */
#include <stdint.h>
#include <time.h>

uint32_t timeGetTime(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return (uint32_t)((uint64_t)t.tv_sec * 1000u + (uint64_t)t.tv_nsec / 1000000u);
}
