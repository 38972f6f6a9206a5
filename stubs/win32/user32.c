/* Stand-in for Windows user32.dll on Linux: the calls the program makes, over the X server.
 * A window handle is an X window id; the top-level windows are the children of the root window. */
#include <X11/Xlib.h>
#include <X11/Xatom.h>
#include <X11/Xutil.h>
#include <X11/extensions/XRes.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int (*EnumWindowsProc)(intptr_t hwnd, intptr_t lparam);

static Display *display;
static int failed;
static int (*previous_handler)(Display *, XErrorEvent *);

/* X errors on our own connection mark the call as failed; others go to the handler before ours. */
static int on_error(Display *d, XErrorEvent *e)
{
    if (d == display) {
        failed = 1;
        return 0;
    }
    return previous_handler ? previous_handler(d, e) : 0;
}

static Display *dpy(void)
{
    if (!display) {
        display = XOpenDisplay(NULL);
        previous_handler = XSetErrorHandler(on_error);
    }
    failed = 0;
    return display;
}

static int ok(void)
{
    XSync(display, False);
    return !failed;
}

int EnumWindows(EnumWindowsProc callback, intptr_t lparam)
{
    Window root, parent, *children = NULL;
    unsigned int count = 0;
    if (!dpy() || !XQueryTree(display, DefaultRootWindow(display), &root, &parent, &children, &count))
        return 0;
    for (unsigned int i = 0; i < count; i++)
        if (!callback((intptr_t)children[i], lparam))
            break;
    XFree(children);
    return 1;
}

int GetWindowText(intptr_t hwnd, uint16_t *buffer, int max)
{
    Atom utf8 = XInternAtom(dpy(), "UTF8_STRING", False), type;
    int format, n = 0;
    unsigned long items, after;
    unsigned char *text = NULL;
    char *name = NULL;
    if (max <= 0)
        return 0;
    if (XGetWindowProperty(display, (Window)hwnd, XInternAtom(display, "_NET_WM_NAME", False), 0, 1024, False, utf8,
                           &type, &format, &items, &after, &text) != Success || !text) {
        if (text)
            XFree(text);
        text = NULL;
        if (XFetchName(display, (Window)hwnd, &name) && name)
            text = (unsigned char *)name;
    }
    /* UTF-8 to UTF-16, characters of the basic plane */
    for (unsigned char *p = text; p && *p && n < max - 1;) {
        unsigned int c = *p++;
        if (c >= 0xE0 && p[0] && p[1]) {
            c = ((c & 0x0F) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F);
            p += 2;
        } else if (c >= 0xC0 && p[0]) {
            c = ((c & 0x1F) << 6) | (p[0] & 0x3F);
            p += 1;
        }
        buffer[n++] = (uint16_t)c;
    }
    buffer[n] = 0;
    if (text)
        XFree(text);
    ok();
    return n;
}

int IsWindowVisible(intptr_t hwnd)
{
    XWindowAttributes attributes;
    if (!dpy() || !XGetWindowAttributes(display, (Window)hwnd, &attributes) || !ok())
        return 0;
    return attributes.map_state == IsViewable;
}

int ShowWindow(intptr_t hwnd, int command)
{
    int was = IsWindowVisible(hwnd);
    if (command == 0)
        XUnmapWindow(dpy(), (Window)hwnd);
    else
        XMapWindow(dpy(), (Window)hwnd);
    ok();
    return was;
}

#define WM_CLOSE 0x0010

int PostMessage(intptr_t hwnd, unsigned int message, intptr_t wparam, intptr_t lparam)
{
    XEvent event;
    if (message != WM_CLOSE || !dpy())
        return 0;
    memset(&event, 0, sizeof event);
    event.xclient.type = ClientMessage;
    event.xclient.window = (Window)hwnd;
    event.xclient.message_type = XInternAtom(display, "WM_PROTOCOLS", False);
    event.xclient.format = 32;
    event.xclient.data.l[0] = XInternAtom(display, "WM_DELETE_WINDOW", False);
    event.xclient.data.l[1] = CurrentTime;
    XSendEvent(display, (Window)hwnd, False, NoEventMask, &event);
    return ok();
}

/* _NET_WM_PID, else the pid that the X-Resource extension knows for the window's client */
unsigned int GetWindowThreadProcessId(intptr_t hwnd, unsigned int *pid)
{
    Atom type;
    int format;
    unsigned long items, after;
    unsigned char *data = NULL;
    unsigned int found = 0;
    if (!dpy())
        return 0;
    if (XGetWindowProperty(display, (Window)hwnd, XInternAtom(display, "_NET_WM_PID", False), 0, 1, False, XA_CARDINAL,
                           &type, &format, &items, &after, &data) == Success && data && items == 1)
        found = (unsigned int)*(unsigned long *)data;
    if (data)
        XFree(data);
    if (!found && ok()) {
        XResClientIdSpec spec = {(XID)hwnd, XRES_CLIENT_ID_PID_MASK};
        XResClientIdValue *values = NULL;
        long count = 0;
        if (XResQueryClientIds(display, 1, &spec, &count, &values) == Success) {
            for (long i = 0; i < count; i++)
                if (XResGetClientPid(&values[i]) > 0)
                    found = (unsigned int)XResGetClientPid(&values[i]);
            XResClientIdsDestroy(count, values);
        }
    }
    if (!ok())
        found = 0;
    if (pid)
        *pid = found;
    return found;
}

/* records the value on the window as _WIN32_DISPLAY_AFFINITY; TRUE for a real window */
int SetWindowDisplayAffinity(intptr_t hwnd, unsigned int affinity)
{
    unsigned long value = affinity;
    if (!dpy())
        return 0;
    XChangeProperty(display, (Window)hwnd, XInternAtom(display, "_WIN32_DISPLAY_AFFINITY", False), XA_CARDINAL, 32,
                    PropModeReplace, (unsigned char *)&value, 1);
    return ok();
}
