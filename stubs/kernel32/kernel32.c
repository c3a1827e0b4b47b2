/* Stand-in for Windows' kernel32.dll under Mono: only GetTickCount, which WinAppTimer imports.
   Milliseconds of CLOCK_MONOTONIC, in 32 bits like the original. */
#include <time.h>

int GetTickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int)((unsigned long long)ts.tv_sec * 1000ULL + (unsigned long long)(ts.tv_nsec / 1000000));
}
