/*
 * Stand-in for the Windows user32/gdi32 functions that Common.dll declares (Common.Util.NativeMethods
 * and Common.Util.FormUtil), for running under Mono on Linux, where user32 does not exist and gdi32 is
 * mapped to libgdiplus (which lacks SelectObject/DeleteObject). Common.dll.config maps user32 and gdi32
 * to this library. It only lets these calls return instead of throwing: it draws nothing and shows or
 * moves no window. Each function returns what Windows returns on success; IsGUIThread returns FALSE.
 *
 * The one piece of real work is DeleteObject's: under Mono, Bitmap.GetHbitmap returns a libgdiplus
 * bitmap (a GpBitmap*) in place of an HBITMAP, and the layered-window code frees it with DeleteObject
 * after every frame. DeleteObject hands it to libgdiplus's GdipDisposeImage (libgdiplus is already
 * loaded by System.Drawing), so those frames are not leaked.
 */

#include <dlfcn.h>
#include <stddef.h>

typedef int BOOL;
typedef void *HANDLE;

#define TRUE 1
#define FALSE 0

/* user32: IsGUIThread(BOOL bConvert). No thread here is a Win32 GUI thread. */
BOOL IsGUIThread(BOOL bConvert)
{
    (void)bConvert;
    return FALSE;
}

/* user32: UpdateLayeredWindow(hwnd, hdcDst, pptDst, psize, hdcSrc, pptSrc, crKey, pblend, dwFlags). */
BOOL UpdateLayeredWindow(HANDLE hwnd, HANDLE hdcDst, void *pptDst, void *psize, HANDLE hdcSrc,
                         void *pptSrc, unsigned int crKey, void *pblend, unsigned int dwFlags)
{
    (void)hwnd; (void)hdcDst; (void)pptDst; (void)psize; (void)hdcSrc;
    (void)pptSrc; (void)crKey; (void)pblend; (void)dwFlags;
    return TRUE;
}

/* user32: ShowWindow(hWnd, nCmdShow). Returns nonzero: "the window was visible". */
BOOL ShowWindow(HANDLE hWnd, int nCmdShow)
{
    (void)hWnd; (void)nCmdShow;
    return TRUE;
}

/* user32: SetForegroundWindow(hWnd). */
BOOL SetForegroundWindow(HANDLE hWnd)
{
    (void)hWnd;
    return TRUE;
}

/* gdi32: SelectObject(hdc, h). Windows returns the object it replaces (non-NULL on success); with no
 * real device context, the given object stands in for it. */
HANDLE SelectObject(HANDLE hdc, HANDLE h)
{
    (void)hdc;
    return h;
}

/* gdi32: DeleteObject(ho). The only objects Common.dll deletes are the bitmaps of GetHbitmap. */
BOOL DeleteObject(HANDLE ho)
{
    static int (*dispose_image)(void *) = NULL;
    static int looked_up = 0;

    if (ho == NULL)
    {
        return FALSE;
    }
    if (!looked_up)
    {
        void *gdiplus = dlopen("libgdiplus.so.0", RTLD_LAZY | RTLD_NOLOAD);
        if (gdiplus != NULL)
        {
            *(void **)&dispose_image = dlsym(gdiplus, "GdipDisposeImage");
        }
        looked_up = 1;
    }
    if (dispose_image != NULL)
    {
        dispose_image(ho);
    }
    return TRUE;
}
