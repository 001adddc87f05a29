/*
 * Stand-in for the Windows User32.dll on this machine: a small library that Mono loads for
 * DllImport("User32.dll") (as libUser32.so) and that does each call's work on the X display
 * named by DISPLAY. A window handle is an X window id. A handle inside a top-level window (such
 * as the handle of one of the program's own forms) acts on that top-level window, the child of
 * the root window that holds it. Only the calls that the program declares are here.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <stdint.h>
#include <string.h>
#include <unistd.h>

#define WM_CLOSE 0x0010
#define SW_HIDE 0
#define SW_SHOWNORMAL 1
#define SW_SHOWMINIMIZED 2
#define SW_MINIMIZE 6
#define SW_SHOWMINNOACTIVE 7
#define SW_FORCEMINIMIZE 11

typedef struct { int x, y; } POINT;
typedef struct { int left, top, right, bottom; } RECT;
typedef struct {
    int length, flags, showCmd;
    POINT ptMinPosition, ptMaxPosition;
    RECT rcNormalPosition;
} WINDOWPLACEMENT;

typedef int (*WNDENUMPROC)(intptr_t hWnd, intptr_t lParam);

static Display *display;
static int (*previousHandler)(Display *, XErrorEvent *);

/* A window may go away between two calls; errors on this connection are ignored. */
static int IgnoreError(Display *d, XErrorEvent *e)
{
    if (d == display || previousHandler == NULL)
        return 0;
    return previousHandler(d, e);
}

static Display *Connection(void)
{
    if (display == NULL)
    {
        display = XOpenDisplay(NULL);
        previousHandler = XSetErrorHandler(IgnoreError);
    }
    return display;
}

/* The child of the root window that holds w, or 0 when w is no window. */
static Window TopLevel(intptr_t handle)
{
    Display *d = Connection();
    Window w = (Window) handle, root, parent, *children;
    unsigned int count;
    if (d == NULL)
        return 0;
    for (;;)
    {
        if (!XQueryTree(d, w, &root, &parent, &children, &count))
            return 0;
        if (children)
            XFree(children);
        if (parent == root || parent == 0)
            return w;
        w = parent;
    }
}

int EnumWindows(WNDENUMPROC callback, intptr_t lParam)
{
    Display *d = Connection();
    Window root, parent, *children = NULL;
    unsigned int count, i;
    if (d == NULL || !XQueryTree(d, DefaultRootWindow(d), &root, &parent, &children, &count))
        return 0;
    for (i = 0; i < count; i++)
        if (!callback((intptr_t) children[i], lParam))
            break;
    if (children)
        XFree(children);
    return 1;
}

int GetWindowText(intptr_t hWnd, char *text, int max)
{
    Window w = TopLevel(hWnd);
    char *name = NULL;
    if (max <= 0)
        return 0;
    text[0] = 0;
    if (w && XFetchName(display, w, &name) && name)
    {
        strncpy(text, name, max - 1);
        text[max - 1] = 0;
        XFree(name);
    }
    return (int) strlen(text);
}

int SetWindowText(intptr_t hWnd, const char *text)
{
    Window w = TopLevel(hWnd);
    if (!w)
        return 0;
    XStoreName(display, w, text);
    XSync(display, False);
    return 1;
}

int GetClassName(intptr_t hWnd, char *text, int max)
{
    Window w = TopLevel(hWnd);
    XClassHint hint = { NULL, NULL };
    if (max <= 0)
        return 0;
    text[0] = 0;
    if (w && XGetClassHint(display, w, &hint))
    {
        strncpy(text, hint.res_class ? hint.res_class : "", max - 1);
        text[max - 1] = 0;
        XFree(hint.res_name);
        XFree(hint.res_class);
    }
    return (int) strlen(text);
}

/* The rectangle is the top-level window's place on the root window; an unmapped window counts as minimized. */
int GetWindowPlacement(intptr_t hWnd, WINDOWPLACEMENT *placement)
{
    Window w = TopLevel(hWnd);
    XWindowAttributes a;
    if (!w || !XGetWindowAttributes(display, w, &a))
        return 0;
    placement->flags = 0;
    placement->showCmd = a.map_state == IsUnmapped ? SW_SHOWMINIMIZED : SW_SHOWNORMAL;
    placement->ptMinPosition.x = placement->ptMinPosition.y = -1;
    placement->ptMaxPosition.x = placement->ptMaxPosition.y = -1;
    placement->rcNormalPosition.left = a.x;
    placement->rcNormalPosition.top = a.y;
    placement->rcNormalPosition.right = a.x + a.width;
    placement->rcNormalPosition.bottom = a.y + a.height;
    return 1;
}

static int Show(Window w, int command)
{
    if (command == SW_HIDE || command == SW_SHOWMINIMIZED || command == SW_MINIMIZE
        || command == SW_SHOWMINNOACTIVE || command == SW_FORCEMINIMIZE)
        XUnmapWindow(display, w);
    else
        XMapWindow(display, w);
    return 1;
}

int ShowWindow(intptr_t hWnd, int command)
{
    Window w = TopLevel(hWnd);
    if (!w)
        return 0;
    Show(w, command);
    XSync(display, False);
    return 1;
}

int MoveWindow(intptr_t hWnd, int x, int y, int width, int height, int repaint)
{
    Window w = TopLevel(hWnd);
    (void) repaint;
    if (!w || width <= 0 || height <= 0)
        return 0;
    XMoveResizeWindow(display, w, x, y, (unsigned) width, (unsigned) height);
    XSync(display, False);
    return 1;
}

int SetWindowPlacement(intptr_t hWnd, const WINDOWPLACEMENT *placement)
{
    const RECT *r = &placement->rcNormalPosition;
    Window w = TopLevel(hWnd);
    if (!w || r->right <= r->left || r->bottom <= r->top)
        return 0;
    XMoveResizeWindow(display, w, r->left, r->top, (unsigned) (r->right - r->left), (unsigned) (r->bottom - r->top));
    Show(w, placement->showCmd);
    XSync(display, False);
    return 1;
}

int BringWindowToTop(intptr_t hWnd)
{
    Window w = TopLevel(hWnd);
    if (!w)
        return 0;
    XRaiseWindow(display, w);
    XSync(display, False);
    return 1;
}

/* WM_CLOSE becomes the close request that X windows take (WM_DELETE_WINDOW); other messages are dropped. */
int PostMessage(intptr_t hWnd, int message, int wParam, int lParam)
{
    Window w = TopLevel(hWnd);
    XEvent e;
    (void) wParam;
    (void) lParam;
    if (!w)
        return 0;
    if (message != WM_CLOSE)
        return 1;
    memset(&e, 0, sizeof e);
    e.xclient.type = ClientMessage;
    e.xclient.window = w;
    e.xclient.message_type = XInternAtom(display, "WM_PROTOCOLS", False);
    e.xclient.format = 32;
    e.xclient.data.l[0] = (long) XInternAtom(display, "WM_DELETE_WINDOW", False);
    e.xclient.data.l[1] = CurrentTime;
    XSendEvent(display, w, False, NoEventMask, &e);
    XSync(display, False);
    return 1;
}

/* No animation: the call takes the given time, and the caller shows or hides the form itself. */
int AnimateWindow(intptr_t hWnd, int time, int flags)
{
    (void) hWnd;
    (void) flags;
    if (time > 0)
        usleep((useconds_t) time * 1000);
    return 1;
}
