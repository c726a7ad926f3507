/* Stand-in for user32.dll, built as libuser32.so: one window and its message queue, no drawing.
 * Handles are small numbers below 2^31, and only the low 32 bits of a handle argument count.
 * PeekMessageA prints each message it hands out; with no message queued it reads standard input
 * without blocking: `activate`, `deactivate` and `close` (or the end of the input) queue
 * WM_ACTIVATE 1, WM_ACTIVATE 0 and WM_CLOSE. */
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define WM_DESTROY 0x0002
#define WM_ACTIVATE 0x0006
#define WM_CLOSE 0x0010
#define WM_QUIT 0x0012
#define WS_VISIBLE 0x10000000u

/* The 32-bit MSG: hwnd, message, wParam, lParam, time, pt. */
typedef struct { uint32_t hwnd, message, wParam; int32_t lParam; uint32_t time; int32_t x, y; } MSG32;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static MSG32 queue[64];
static unsigned head, count;
static uint32_t next_handle = 0x10000, window, cursor;
static int input_ended;

static uint32_t new_handle(void)
{
    pthread_mutex_lock(&lock);
    uint32_t h = next_handle++;
    pthread_mutex_unlock(&lock);
    return h;
}

static void post(uint32_t hwnd, uint32_t message, uint32_t wParam)
{
    pthread_mutex_lock(&lock);
    if (count < 64) {
        MSG32 m = { hwnd, message, wParam, 0, 0, 0, 0 };
        queue[(head + count++) % 64] = m;
    }
    pthread_mutex_unlock(&lock);
}

static const char *name(uint32_t message)
{
    switch (message) {
    case WM_DESTROY: return "WM_DESTROY";
    case WM_ACTIVATE: return "WM_ACTIVATE";
    case WM_CLOSE: return "WM_CLOSE";
    case WM_QUIT: return "WM_QUIT";
    default: return "WM_?";
    }
}

/* Queues the message of each whole line that standard input holds now. */
static void read_input(void)
{
    static char line[256];
    static size_t used;
    struct pollfd in = { 0, POLLIN, 0 };
    while (!input_ended && poll(&in, 1, 0) > 0) {
        char c;
        if (read(0, &c, 1) != 1) {
            input_ended = 1;
            post(window, WM_CLOSE, 0);
            return;
        }
        if (c != '\n') {
            if (used < sizeof line - 1) line[used++] = c;
            continue;
        }
        line[used] = 0;
        used = 0;
        if (strcmp(line, "activate") == 0) post(window, WM_ACTIVATE, 1);
        else if (strcmp(line, "deactivate") == 0) post(window, WM_ACTIVATE, 0);
        else if (strcmp(line, "close") == 0) {
            input_ended = 1; /* the window closes: nothing more is read */
            post(window, WM_CLOSE, 0);
        }
    }
}

uint32_t CreateWindowExA(uint32_t exStyle, const char *className, const char *windowName, uint32_t style,
                         int32_t x, int32_t y, int32_t width, int32_t height, uint32_t parent, uint32_t menu,
                         uint32_t instance, void *param)
{
    window = new_handle();
    /* Shown and activated, as Windows does for a visible window. */
    if (style & WS_VISIBLE) post(window, WM_ACTIVATE, 1);
    return window;
}

int32_t PeekMessageA(MSG32 *msg, uint32_t hwnd, uint32_t first, uint32_t last, uint32_t remove)
{
    if (count == 0) read_input();
    pthread_mutex_lock(&lock);
    int32_t found = count > 0;
    if (found) {
        *msg = queue[head];
        if (remove & 1) { head = (head + 1) % 64; count--; }
    }
    pthread_mutex_unlock(&lock);
    if (found) {
        if (msg->message == WM_ACTIVATE) printf("PeekMessageA %s %u\n", name(msg->message), msg->wParam);
        else printf("PeekMessageA %s\n", name(msg->message));
        fflush(stdout);
    }
    return found;
}

int32_t DefWindowProcA(uint32_t hwnd, uint32_t message, uint32_t wParam, int32_t lParam)
{
    /* As DestroyWindow would after WM_CLOSE. */
    if (message == WM_CLOSE) post(hwnd, WM_DESTROY, 0);
    return 0;
}

void PostQuitMessage(int32_t exitCode) { post(0, WM_QUIT, (uint32_t)exitCode); }

uint32_t GetDC(uint32_t hwnd) { return new_handle(); }

int32_t ReleaseDC(uint32_t hwnd, uint32_t hdc) { return hdc != 0; }

uint32_t LoadCursorA(uint32_t instance, const char *name) { return new_handle(); }

uint32_t SetCursor(uint32_t handle)
{
    pthread_mutex_lock(&lock);
    uint32_t previous = cursor;
    cursor = handle;
    pthread_mutex_unlock(&lock);
    return previous;
}

/* DISP_CHANGE_SUCCESSFUL: the stand-in screen takes any mode. */
int32_t ChangeDisplaySettingsA(void *devmode, uint32_t flags) { return 0; }
