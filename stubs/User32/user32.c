/* Stands in for the Windows user32 calls that 003's browser makes (SetForegroundWindow, keybd_event),
   under Mono, where a window's handle is its X window: the foreground window is the one the root
   window's _NET_ACTIVE_WINDOW names, as a window manager records it (Mono's WinForms reads it too),
   and a key goes to that window as an X key event. libX11 is loaded at run time. */
#include <dlfcn.h>

typedef unsigned long Window;
typedef struct
{
    int type;
    unsigned long serial;
    int send_event;
    void *display;
    Window window, root, subwindow;
    unsigned long time;
    int x, y, x_root, y_root;
    unsigned int state, keycode;
    int same_screen;
} KeyEvent;

static void *x11, *display;
static void *(*XOpenDisplay)(const char *);
static Window (*XDefaultRootWindow)(void *);
static unsigned long (*XInternAtom)(void *, const char *, int);
static int (*XChangeProperty)(void *, Window, unsigned long, unsigned long, int, int, const void *, int);
static int (*XGetWindowProperty)(void *, Window, unsigned long, long, long, int, unsigned long, unsigned long *, int *, unsigned long *, unsigned long *, unsigned char **);
static int (*XFree)(void *);
static unsigned char (*XKeysymToKeycode)(void *, unsigned long);
static int (*XSendEvent)(void *, Window, int, long, void *);
static int (*XSync)(void *, int);

static int Open(void)
{
    if (display) return 1;
    if (!(x11 = x11 ? x11 : dlopen("libX11.so.6", RTLD_NOW))) return 0;
#define LOAD(f) *(void **)&f = dlsym(x11, #f)
    LOAD(XOpenDisplay); LOAD(XDefaultRootWindow); LOAD(XInternAtom); LOAD(XChangeProperty); LOAD(XGetWindowProperty);
    LOAD(XFree); LOAD(XKeysymToKeycode); LOAD(XSendEvent); LOAD(XSync);
    return (display = XOpenDisplay(0)) != 0;
}

#define XA_WINDOW 33
#define ACTIVE XInternAtom(display, "_NET_ACTIVE_WINDOW", 0)

int SetForegroundWindow(void *hwnd)
{
    if (!hwnd || !Open()) return 0;
    Window window = (Window)hwnd;
    XChangeProperty(display, XDefaultRootWindow(display), ACTIVE, XA_WINDOW, 32, 0 /* replace */, &window, 1);
    XSync(display, 0);
    return 1;
}

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, void *extra)
{
    unsigned long type, count, left;
    unsigned char *data = 0;
    int format;
    if (!Open() || XGetWindowProperty(display, XDefaultRootWindow(display), ACTIVE, 0, 1, 0, XA_WINDOW, &type, &format, &count, &left, &data) != 0) return;
    Window window = count == 1 ? *(Window *)data : 0;
    if (data) XFree(data);
    if (!window) return;
    /* The virtual key's keysym: F1..F24 are 0xFFBE.., letters and digits are their own. */
    unsigned long keysym = vk >= 0x70 && vk <= 0x87 ? 0xFFBE + vk - 0x70 : vk;
    union { KeyEvent key; long pad[24]; } e = { { .type = (flags & 2) ? 3 : 2, .display = display, .window = window,
        .root = XDefaultRootWindow(display), .keycode = XKeysymToKeycode(display, keysym), .same_screen = 1 } };
    XSendEvent(display, window, 1, (flags & 2) ? 2L : 1L /* KeyRelease/KeyPressMask */, &e);
    XSync(display, 0);
}
