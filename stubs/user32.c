/*
 * Stand-in for user32.dll, the Windows input system, on a host that lacks it (Mono on Linux).
 * Not part of the product. Built as libuser32.so, which Mono loads for "user32.dll" when this
 * folder is on LD_LIBRARY_PATH. It holds only the two functions that CommonAction calls through
 * WinAPI, with the signatures WinAPI declares. Each call appends one line naming the call and
 * its arguments to the file named by USER32_LOG, or to standard output where that is unset, so a
 * run shows the input the program sent.
 */
#include <stdio.h>
#include <stdlib.h>

static FILE *open_log(void)
{
    const char *path = getenv("USER32_LOG");
    FILE *log = path != NULL ? fopen(path, "a") : NULL;
    return log != NULL ? log : stdout;
}

static void close_log(FILE *log)
{
    if (log == stdout) {
        fflush(stdout);
    } else {
        fclose(log);
    }
}

int keybd_event(unsigned char bVk, unsigned char bScan, int dwFlags, void *dwExtraInfo)
{
    FILE *log = open_log();
    fprintf(log, "keybd_event vk=%u scan=%u flags=%d\n", bVk, bScan, dwFlags);
    close_log(log);
    return 1;
}

int mouse_event(int dwFlags, int dx, int dy, int dwData, void *dwExtraInfo)
{
    FILE *log = open_log();
    fprintf(log, "mouse_event flags=%d dx=%d dy=%d data=%d\n", dwFlags, dx, dy, dwData);
    close_log(log);
    return 1;
}
