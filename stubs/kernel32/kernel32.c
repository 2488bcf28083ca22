/*
 * Stand-in for the two entries of Windows' kernel32.dll that ThreadCpuAffinity calls, built as
 * libkernel32.so; Obmemex.Base.dll.config maps kernel32.dll to it under Mono.
 * GetCurrentThread gives the calling thread; SetThreadAffinityMask pins that thread to the CPUs
 * whose bits are set and returns the previous mask, or 0 on failure.
 */
#define _GNU_SOURCE
#include <pthread.h>
#include <sched.h>
#include <stdint.h>

void *GetCurrentThread(void)
{
    return (void *)pthread_self();
}

uintptr_t SetThreadAffinityMask(void *hThread, uintptr_t mask)
{
    pthread_t thread = (pthread_t)hThread;
    cpu_set_t previous, wanted;
    uintptr_t previousMask = 0;
    int i;

    if (pthread_getaffinity_np(thread, sizeof previous, &previous) != 0)
        return 0;
    CPU_ZERO(&wanted);
    for (i = 0; i < (int)(8 * sizeof mask); i++)
        if (mask & ((uintptr_t)1 << i))
            CPU_SET(i, &wanted);
    if (pthread_setaffinity_np(thread, sizeof wanted, &wanted) != 0)
        return 0;
    for (i = 0; i < (int)(8 * sizeof mask); i++)
        if (CPU_ISSET(i, &previous))
            previousMask |= (uintptr_t)1 << i;
    return previousMask;
}
