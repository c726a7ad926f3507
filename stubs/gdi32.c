/* Stand-in for gdi32.dll, built as libgdi32.so: it draws nothing, and prints one line per call with
 * its arguments, so a run shows what the program drew. Handles are small numbers below 2^31, only the
 * low 32 bits of a handle argument count, and the screen is 1024 x 768, 32 bits, 60 Hz. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>

#define HANDLES 4096

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uint32_t next_handle = 0x20000;
static uint32_t selected[HANDLES]; /* the object selected into each DC */

static uint32_t new_handle(void)
{
    pthread_mutex_lock(&lock);
    uint32_t h = next_handle++;
    pthread_mutex_unlock(&lock);
    return h;
}

#define say(...) (printf(__VA_ARGS__), putchar('\n'), fflush(stdout))

int32_t GetDeviceCaps(uint32_t hdc, int32_t index)
{
    /* HORZRES, VERTRES, BITSPIXEL, VREFRESH */
    int32_t value = index == 8 ? 1024 : index == 10 ? 768 : index == 12 ? 32 : index == 116 ? 60 : 0;
    say("GetDeviceCaps(%#x, %d) = %d", hdc, index, value);
    return value;
}

uint32_t CreateCompatibleDC(uint32_t hdc)
{
    uint32_t h = new_handle();
    say("CreateCompatibleDC(%#x) = %#x", hdc, h);
    return h;
}

uint32_t CreateDIBitmap(uint32_t hdc, const int32_t *header, uint32_t init, const void *bits,
                        const void *info, uint32_t usage)
{
    uint32_t h = new_handle();
    say("CreateDIBitmap(%#x, %dx%d, %u bits, %#x, %u) = %#x", hdc, header[1], header[2],
        (unsigned)((const uint16_t *)header)[7], init, usage, h);
    return h;
}

uint32_t CreateSolidBrush(uint32_t color)
{
    uint32_t h = new_handle();
    say("CreateSolidBrush(%#08x) = %#x", color, h);
    return h;
}

uint32_t SelectObject(uint32_t hdc, uint32_t object)
{
    uint32_t previous = 0;
    pthread_mutex_lock(&lock);
    if (hdc < HANDLES + 0x20000u && hdc >= 0x20000u) {
        previous = selected[hdc - 0x20000u];
        selected[hdc - 0x20000u] = object;
    }
    pthread_mutex_unlock(&lock);
    say("SelectObject(%#x, %#x) = %#x", hdc, object, previous);
    return previous;
}

int32_t DeleteDC(uint32_t hdc) { say("DeleteDC(%#x)", hdc); return hdc != 0; }

int32_t DeleteObject(uint32_t object) { say("DeleteObject(%#x)", object); return object != 0; }

int32_t BitBlt(uint32_t hdc, int32_t x, int32_t y, int32_t width, int32_t height, uint32_t source,
               int32_t sx, int32_t sy, uint32_t rop)
{
    say("BitBlt(%#x, %d, %d, %d, %d, %#x, %d, %d, %#x)", hdc, x, y, width, height, source, sx, sy, rop);
    return 1;
}

int32_t StretchDIBits(uint32_t hdc, int32_t x, int32_t y, int32_t width, int32_t height, int32_t sx,
                      int32_t sy, int32_t swidth, int32_t sheight, const void *bits, const void *info,
                      uint32_t usage, uint32_t rop)
{
    say("StretchDIBits(%#x, %d, %d, %d, %d, %d, %d, %d, %d, %p, %p, %u, %#x)", hdc, x, y, width, height,
        sx, sy, swidth, sheight, bits, info, usage, rop);
    return sheight;
}

int32_t MoveToEx(uint32_t hdc, int32_t x, int32_t y, void *point)
{
    say("MoveToEx(%#x, %d, %d)", hdc, x, y);
    return 1;
}

int32_t LineTo(uint32_t hdc, int32_t x, int32_t y) { say("LineTo(%#x, %d, %d)", hdc, x, y); return 1; }

int32_t Ellipse(uint32_t hdc, int32_t left, int32_t top, int32_t right, int32_t bottom)
{
    say("Ellipse(%#x, %d, %d, %d, %d)", hdc, left, top, right, bottom);
    return 1;
}
