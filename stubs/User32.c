/*
 * Stand-in for User32.dll's GetLastInputInfo off Windows, built as libUser32.so beside the exe,
 * where Mono loads it for [DllImport("User32.dll")]. It asks the X server how long no key or mouse
 * input came (MIT-SCREEN-SAVER, libXss) and gives the time of the last input on the clock that
 * Environment.TickCount reads under Mono: milliseconds of the monotonic clock.
 */
#include <time.h>
#include <X11/Xlib.h>
#include <X11/extensions/scrnsaver.h>

typedef struct
{
    unsigned int cbSize;
    unsigned int dwTime;
} LASTINPUTINFO;

int GetLastInputInfo(LASTINPUTINFO *plii)
{
    static Display *display;
    XScreenSaverInfo info;
    struct timespec now;

    if (display == NULL)
        display = XOpenDisplay(NULL);
    if (display == NULL || !XScreenSaverQueryInfo(display, DefaultRootWindow(display), &info))
        return 0;
    /* The coarse clock is never ahead of the one TickCount reads, so the idle time never wraps. */
    clock_gettime(CLOCK_MONOTONIC_COARSE, &now);
    plii->dwTime = (unsigned int)(now.tv_sec * 1000ULL + now.tv_nsec / 1000000 - info.idle);
    return 1;
}
