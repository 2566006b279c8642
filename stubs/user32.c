/*
 * Stand-in for the four User32.dll window calls that RalviDor's single-copy guard
 * (SingleInstanceGuard) makes, for running under Mono on Linux, where there is no User32
 * and no Win32 window. stubs.targets compiles it into the output folder as libuser32stub.so,
 * and RalviDor.exe.config (from stubs/App.config) maps "User32.dll"/"user32.dll" to it.
 * There are no Win32 windows here, so:
 *   EnumWindows         enumerates nothing (never calls the callback) and returns TRUE;
 *   GetWindowText       returns 0 with an empty buffer;
 *   ShowWindowAsync     returns TRUE;
 *   SetForegroundWindow returns TRUE.
 */
#include <stdint.h>

typedef int (*window_enum_callback)(void *hwnd, int lparam);

intptr_t EnumWindows(window_enum_callback proc, int lparam)
{
    (void)proc;
    (void)lparam;
    return 1;
}

int GetWindowText(void *hwnd, char *buffer, int max_count)
{
    (void)hwnd;
    if (buffer != 0 && max_count > 0)
        buffer[0] = '\0';
    return 0;
}

int ShowWindowAsync(void *hwnd, int cmd_show)
{
    (void)hwnd;
    (void)cmd_show;
    return 1;
}

int SetForegroundWindow(void *hwnd)
{
    (void)hwnd;
    return 1;
}
