/*
 * Plain stand-in for the poker client whose windows the program keeps in slots: it opens one
 * lobby window and N table windows (N from the command line, 2 when not given) on the X display,
 * with the titles that the program recognises, at scattered places and in the sizes of the
 * program's default slots. A window closes when asked to (WM_DELETE_WINDOW); the client ends when
 * its last window has closed.
 */
#include <X11/Xlib.h>
#include <X11/Xutil.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_WINDOWS 64

static Display *display;
static Atom deleteWindow;
static Window windows[MAX_WINDOWS];
static int open;

static void Open(const char *title, int x, int y, int width, int height, unsigned long colour)
{
    XClassHint hint = { "pokerclient", "PokerClient" };
    Window w = XCreateSimpleWindow(display, DefaultRootWindow(display), x, y, (unsigned) width,
                                   (unsigned) height, 0, 0, colour);
    XStoreName(display, w, title);
    XSetClassHint(display, w, &hint);
    XSetWMProtocols(display, w, &deleteWindow, 1);
    XSelectInput(display, w, ExposureMask);
    XMapWindow(display, w);
    windows[open++] = w;
}

int main(int argc, char **argv)
{
    int tables = argc > 1 ? atoi(argv[1]) : 2, i;
    char title[64];
    XEvent e;

    if (tables < 0 || tables > MAX_WINDOWS - 1)
        tables = 2;
    display = XOpenDisplay(NULL);
    if (display == NULL)
    {
        fprintf(stderr, "pokerclient: cannot open display\n");
        return 1;
    }
    deleteWindow = XInternAtom(display, "WM_DELETE_WINDOW", False);
    Open("PartyPoker.com: Poker Lobby", 60, 40, 785, 565, 0x204080);
    for (i = 1; i <= tables; i++)
    {
        snprintf(title, sizeof title, "Table %d.  Good Luck", i);
        Open(title, 120 + 97 * i % 500, 70 + 61 * i % 300, 796, 576, 0x206020);
    }
    XFlush(display);

    while (open > 0)
    {
        XNextEvent(display, &e);
        if (e.type == Expose && e.xexpose.count == 0)
        {
            char *name = NULL;
            if (XFetchName(display, e.xexpose.window, &name) && name)
            {
                XDrawString(display, e.xexpose.window, DefaultGC(display, DefaultScreen(display)),
                            10, 20, name, (int) strlen(name));
                XFree(name);
            }
        }
        else if (e.type == ClientMessage && (Atom) e.xclient.data.l[0] == deleteWindow)
        {
            for (i = 0; i < open; i++)
                if (windows[i] == e.xclient.window)
                {
                    XDestroyWindow(display, windows[i]);
                    windows[i] = windows[--open];
                    break;
                }
            XFlush(display);
        }
    }
    XCloseDisplay(display);
    return 0;
}
