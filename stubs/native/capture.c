/*
 * Stands in for the user32.dll, gdi32.dll and dwmapi.dll calls of the screen capture
 * (Form1.cs declares them, Form1.Menus.cs uses them): GetForegroundWindow, GetWindowDC, GetDC,
 * ReleaseDC, GetWindowRect, DwmGetWindowAttribute and BitBlt, on X11 and libgdiplus.
 *
 * A window handle here is an X window id; the program only hands GetForegroundWindow's value
 * back to these calls. The foreground window is the top-level window (the window manager's
 * frame, if any) that holds the X input focus, or else the topmost one shown. A window's
 * DC is the window id itself, GetDC(0) the root window. The destination DC of BitBlt is
 * what Mono's Graphics.GetHdc returns: libgdiplus's GpGraphics pointer. BitBlt copies the
 * source window's pixels with XGetImage and draws them into that graphics through the
 * GDI+ flat API.
 */
#include <stdint.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

typedef struct
{
    int left;
    int top;
    int right;
    int bottom;
} RECT;

/* The libgdiplus flat API; its GpGraphics is the HDC Mono hands out. */
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);
int GdipDrawImageRectI(void *graphics, void *image, int x, int y, int width, int height);
int GdipDisposeImage(void *image);
int GdipGetDC(void *graphics, void **hdc);
int GdipReleaseDC(void *graphics, void *hdc);
#define PixelFormat32bppRGB 0x00022009

static Display *display;

static Display *get_display(void)
{
    if (display == NULL)
    {
        display = XOpenDisplay(NULL);
    }
    return display;
}

void *GetForegroundWindow(void)
{
    Display *d = get_display();
    Window focus, root, parent, *children;
    unsigned int n;
    int revert;

    if (d == NULL)
    {
        return NULL;
    }
    XGetInputFocus(d, &focus, &revert);
    if (focus == None || focus == PointerRoot)
    {
        /* No window holds the focus (no window manager gives it): the topmost shown
           top-level window that is not a menu or tooltip is the foreground one. */
        XWindowAttributes a;

        focus = None;
        XQueryTree(d, DefaultRootWindow(d), &root, &parent, &children, &n);
        while (n > 0 && focus == None)
        {
            n--;
            if (XGetWindowAttributes(d, children[n], &a) && a.map_state == IsViewable
                && !a.override_redirect)
            {
                focus = children[n];
            }
        }
        if (children != NULL)
        {
            XFree(children);
        }
        return (void *)(uintptr_t)focus;
    }
    /* Climb to the child of the root window: the whole top-level window. */
    while (XQueryTree(d, focus, &root, &parent, &children, &n))
    {
        if (children != NULL)
        {
            XFree(children);
        }
        if (parent == root || parent == None)
        {
            break;
        }
        focus = parent;
    }
    return (void *)(uintptr_t)focus;
}

void *GetWindowDC(void *hwnd)
{
    if (hwnd == NULL && get_display() != NULL)
    {
        return (void *)(uintptr_t)DefaultRootWindow(display);
    }
    return hwnd;
}

void *GetDC(void *hwnd)
{
    return GetWindowDC(hwnd);
}

int ReleaseDC(void *hwnd, void *hdc)
{
    (void)hwnd;
    (void)hdc;
    return 1;
}

int GetWindowRect(void *hwnd, RECT *lpRect)
{
    Display *d = get_display();
    XWindowAttributes a;
    Window child;
    int x, y;

    if (d == NULL || hwnd == NULL || !XGetWindowAttributes(d, (Window)(uintptr_t)hwnd, &a))
    {
        return 0;
    }
    /* Screen position of the window's outer edge, its border included. */
    XTranslateCoordinates(d, (Window)(uintptr_t)hwnd, a.root, 0, 0, &x, &y, &child);
    lpRect->left = x - a.border_width;
    lpRect->top = y - a.border_width;
    lpRect->right = lpRect->left + a.width + 2 * a.border_width;
    lpRect->bottom = lpRect->top + a.height + 2 * a.border_width;
    return 1;
}

int DwmGetWindowAttribute(void *hwnd, int dwAttribute, RECT *pvAttribute, int cbAttribute)
{
    (void)cbAttribute;
    /* 9 is DWMWA_EXTENDED_FRAME_BOUNDS: without a compositor, the window rectangle. */
    if (dwAttribute != 9 || !GetWindowRect(hwnd, pvAttribute))
    {
        return (int)0x80070057; /* E_INVALIDARG */
    }
    return 0;
}

int BitBlt(void *hDestDC, int x, int y, int nWidth, int nHeight, void *hSrcDC, int xSrc, int ySrc, int dwRop)
{
    Display *d = get_display();
    Window src = (Window)(uintptr_t)hSrcDC;
    XWindowAttributes a;
    XImage *image;
    void *bitmap = NULL;
    void *hdc = NULL;
    int left = xSrc < 0 ? 0 : xSrc;
    int top = ySrc < 0 ? 0 : ySrc;
    int right = xSrc + nWidth;
    int bottom = ySrc + nHeight;
    int i, j;

    (void)dwRop; /* SRCCOPY is the only operation the program asks for. */
    if (d == NULL || !XGetWindowAttributes(d, src, &a))
    {
        return 0;
    }
    /* XGetImage takes only a rectangle inside the window; the rest is left as it is. */
    right = right > a.width ? a.width : right;
    bottom = bottom > a.height ? a.height : bottom;
    if (right <= left || bottom <= top)
    {
        return 1;
    }
    XSync(d, False);
    image = XGetImage(d, src, left, top, right - left, bottom - top, AllPlanes, ZPixmap);
    if (image == NULL)
    {
        return 0;
    }
    /* A 24-bit TrueColor image has 32-bit pixels laid out as GDI+ 32bppRGB (B, G, R, X);
       libgdiplus keeps the X byte as alpha, so it is made opaque. The graphics is busy
       while its HDC is out, so it is released for the drawing and taken again for the
       caller's own ReleaseHdc. */
    for (i = 0; i < image->height; i++)
    {
        for (j = 0; j < image->width; j++)
        {
            image->data[i * image->bytes_per_line + j * 4 + 3] = (char)0xff;
        }
    }
    GdipCreateBitmapFromScan0(image->width, image->height, image->bytes_per_line,
                              PixelFormat32bppRGB, image->data, &bitmap);
    GdipReleaseDC(hDestDC, hDestDC);
    GdipDrawImageRectI(hDestDC, bitmap, x + left - xSrc, y + top - ySrc, image->width, image->height);
    GdipGetDC(hDestDC, &hdc);
    GdipDisposeImage(bitmap);
    XDestroyImage(image);
    return 1;
}
