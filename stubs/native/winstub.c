/* Stand-in for the Windows DLL entry points that part 002 calls (msvcrt _controlfp, shell32
 * SHGetFileInfo, user32 DestroyIcon), for Mono on Linux; Connectivity.CVC.Forms.dll.config maps
 * the DLL names here. Icons are blank placeholders made by libgdiplus, whose bitmap handle is what
 * Mono's Icon.FromHandle takes as an icon handle. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fenv.h>
#include <stdint.h>
#include <string.h>

#define EM_INVALID 0x10
#define EM_ZERODIVIDE 0x08
#define EM_OVERFLOW 0x04
#define EM_UNDERFLOW 0x02
#define EM_INEXACT 0x01

static const struct { unsigned em; int fe; } s_exceptions[] = {
    { EM_INVALID, FE_INVALID }, { EM_ZERODIVIDE, FE_DIVBYZERO }, { EM_OVERFLOW, FE_OVERFLOW },
    { EM_UNDERFLOW, FE_UNDERFLOW }, { EM_INEXACT, FE_INEXACT } };

/* The exception mask bits: a set bit masks the exception (it gives a NaN or infinity, no trap).
 * The bits that mask names take their value from new; the control word is returned. */
unsigned int _controlfp(unsigned int new_value, unsigned int mask)
{
    unsigned int word = 0;
    for (size_t i = 0; i < sizeof s_exceptions / sizeof s_exceptions[0]; i++) {
        if (mask & s_exceptions[i].em) {
            if (new_value & s_exceptions[i].em) fedisableexcept(s_exceptions[i].fe);
            else feenableexcept(s_exceptions[i].fe);
        }
        if (!(fegetexcept() & s_exceptions[i].fe)) word |= s_exceptions[i].em;
    }
    return word;
}

typedef struct {
    void *hIcon;
    int iIcon;
    unsigned int dwAttributes;
    char szDisplayName[260];
    char szTypeName[80];
} SHFILEINFO;

#define SHGFI_ICON 0x100
#define SHGFI_SMALLICON 0x1
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

static void *gdiplus(const char *name)
{
    void *library = dlopen("libgdiplus.so.0", RTLD_NOW);
    return library ? dlsym(library, name) : NULL;
}

/* Fills the file's display name and, with SHGFI_ICON, a blank icon of the asked size. */
intptr_t SHGetFileInfo(const char *path, unsigned int attributes, SHFILEINFO *info, unsigned int size, unsigned int flags)
{
    const char *name = strrchr(path, '\\');
    name = name ? name + 1 : path;
    memset(info, 0, sizeof *info);
    strncpy(info->szDisplayName, name, sizeof info->szDisplayName - 1);
    if (flags & SHGFI_ICON) {
        int (*create)(int, int, int, int, void *, void **) = gdiplus("GdipCreateBitmapFromScan0");
        int pixels = (flags & SHGFI_SMALLICON) ? 16 : 32;
        if (!create || create(pixels, pixels, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &info->hIcon) != 0) return 0;
    }
    return 1;
}

int DestroyIcon(void *icon)
{
    int (*dispose)(void *) = gdiplus("GdipDisposeImage");
    return dispose && dispose(icon) == 0;
}
