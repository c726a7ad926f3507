/* Stand-in for msvcrt.dll, the Microsoft C runtime, built as libmsvcrt.so.
 * `new`/`delete` (and `delete_array`, operator delete[]) serve zeroed memory from a region mapped below 2 GiB,
 * since the program keeps addresses in 4-byte fields; a block freed goes on a free list for reuse.
 * The file functions keep C library FILE pointers in a small table and hand out its indexes as the
 * 4-byte handles. The work itself is handed on to libc's and libm's own functions, found past this
 * library with dlsym(RTLD_NEXT), since each one here has their name. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stddef.h>
#include <sys/mman.h>

void *memset(void *, int, size_t);

#define REGION_SIZE (1u << 30)
#define HEADER 16u

typedef struct block { uint32_t size; uint32_t next; } block;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static uintptr_t region, top, end;
static uint32_t free_list; /* the first freed block's header, or 0 */

static void *next_symbol(const char *name) { return dlsym(RTLD_NEXT, name); }

static int map_region(void)
{
    static const uintptr_t hints[] = { 0x40000000u, 0x20000000u, 0x10000000u };
    for (unsigned i = 0; i < sizeof hints / sizeof hints[0]; i++) {
        void *p = mmap((void *)hints[i], REGION_SIZE, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_NORESERVE | MAP_FIXED_NOREPLACE, -1, 0);
        if (p == (void *)hints[i]) {
            region = top = hints[i];
            end = region + REGION_SIZE;
            return 1;
        }
        if (p != MAP_FAILED) munmap(p, REGION_SIZE);
    }
    return 0;
}

int32_t new(uint32_t size)
{
    uint32_t need = (size + HEADER - 1) / HEADER * HEADER + HEADER;
    uintptr_t found = 0;
    pthread_mutex_lock(&lock);
    /* First fit from the free list, else the next bytes of the region. */
    for (uint32_t *link = &free_list; *link; link = &((block *)(uintptr_t)*link)->next) {
        block *b = (block *)(uintptr_t)*link;
        if (b->size >= need) {
            *link = b->next;
            found = (uintptr_t)b;
            memset((char *)b + HEADER, 0, b->size - HEADER);
            break;
        }
    }
    if (!found && (region || map_region()) && end - top >= need) {
        found = top;
        top += need;
        ((block *)found)->size = need;
    }
    pthread_mutex_unlock(&lock);
    return found ? (int32_t)(found + HEADER) : 0;
}

void delete(uint32_t address)
{
    if (address == 0) return;
    block *b = (block *)(uintptr_t)(address - HEADER);
    pthread_mutex_lock(&lock);
    b->next = free_list;
    free_list = (uint32_t)(uintptr_t)b;
    pthread_mutex_unlock(&lock);
}

void delete_array(uint32_t address) { delete(address); }

void *memmove(void *dest, const void *src, uint32_t count)
{
    void *(*libc_memmove)(void *, const void *, size_t) = next_symbol("memmove");
    return libc_memmove(dest, src, count);
}

uint32_t strlen(const char *text)
{
    size_t (*libc_strlen)(const char *) = next_symbol("strlen");
    return (uint32_t)libc_strlen(text);
}

#define MATH(name) \
    double name(double x) \
    { \
        double (*libm_##name)(double) = next_symbol(#name); \
        return libm_##name(x); \
    }
MATH(sqrt)
MATH(cos)
MATH(sin)
MATH(acos)

/* The open files: handle h is files[h]; 0 is no file. */
#define FILES 256
static void *files[FILES];

static void *file(uint32_t handle) { return handle < FILES ? files[handle] : NULL; }

int32_t fopen(const char *name, const char *mode)
{
    void *(*libc_fopen)(const char *, const char *) = next_symbol("fopen");
    int (*libc_fclose)(void *) = next_symbol("fclose");
    void *f = libc_fopen(name, mode);
    int32_t handle = 0;
    if (!f) return 0;
    pthread_mutex_lock(&lock);
    for (int32_t i = 1; i < FILES && !handle; i++)
        if (!files[i]) files[handle = i] = f;
    pthread_mutex_unlock(&lock);
    if (!handle) libc_fclose(f);
    return handle;
}

char *fgets(char *buffer, int32_t size, uint32_t handle)
{
    char *(*libc_fgets)(char *, int, void *) = next_symbol("fgets");
    void *f = file(handle);
    return f ? libc_fgets(buffer, size, f) : NULL;
}

uint32_t fwrite(const void *data, uint32_t size, uint32_t count, uint32_t handle)
{
    size_t (*libc_fwrite)(const void *, size_t, size_t, void *) = next_symbol("fwrite");
    void *f = file(handle);
    return f ? (uint32_t)libc_fwrite(data, size, count, f) : 0;
}

int32_t fclose(uint32_t handle)
{
    int (*libc_fclose)(void *) = next_symbol("fclose");
    void *f = file(handle);
    if (!f) return -1;
    pthread_mutex_lock(&lock);
    files[handle] = NULL;
    pthread_mutex_unlock(&lock);
    return libc_fclose(f);
}
