/*
 * Stand-in for the two user32.dll calls in WinHotKey.cs, for Mono on X11 (Windows' user32 does not
 * exist there). RegisterHotKey grabs the key on the X root window; a thread waits for the key press
 * and posts WM_HOTKEY to the window handle as the ClientMessage that Mono's WinForms reads as a
 * posted message, so the form's WndProc gets it as on Windows. UnregisterHotKey releases the grab.
 * Built as libuser32.so beside the program; Mono loads it for "user32.dll".
 */
#include <X11/Xlib.h>
#include <pthread.h>
#include <stdlib.h>

#define WM_HOTKEY 0x0312
#define MOD_ALT 0x1
#define MOD_CONTROL 0x2
#define MOD_SHIFT 0x4
#define MOD_WIN 0x8

typedef struct HotKey {
    Window hwnd;
    int id;
    KeyCode code;
    unsigned int state;
    struct HotKey *next;
} HotKey;

static Display *display;
static Atom post_atom;
static HotKey *hotkeys;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* Num Lock (Mod2) and Caps Lock must not stop the key from matching. */
static const unsigned int lock_masks[] = { 0, LockMask, Mod2Mask, LockMask | Mod2Mask };
#define IGNORED (LockMask | Mod2Mask)

static void *listen_keys(void *unused)
{
    XEvent ev;
    for (;;) {
        XNextEvent(display, &ev);
        if (ev.type != KeyPress)
            continue;
        pthread_mutex_lock(&lock);
        for (HotKey *k = hotkeys; k; k = k->next) {
            if (k->code != ev.xkey.keycode || k->state != (ev.xkey.state & ~IGNORED))
                continue;
            XEvent msg = { 0 };
            msg.xclient.type = ClientMessage;
            msg.xclient.window = k->hwnd;
            msg.xclient.message_type = post_atom;
            msg.xclient.format = 32;
            msg.xclient.data.l[0] = (long)k->hwnd;
            msg.xclient.data.l[1] = WM_HOTKEY;
            msg.xclient.data.l[2] = k->id;
            msg.xclient.data.l[3] = 0;
            XSendEvent(display, k->hwnd, False, NoEventMask, &msg);
            XFlush(display);
        }
        pthread_mutex_unlock(&lock);
    }
    return unused;
}

static int open_display(void)
{
    if (display)
        return 1;
    XInitThreads();
    display = XOpenDisplay(NULL);
    if (!display)
        return 0;
    post_atom = XInternAtom(display, "_SWF_PostMessageAtom", False);
    pthread_t thread;
    pthread_create(&thread, NULL, listen_keys, NULL);
    pthread_detach(thread);
    return 1;
}

static void grab(HotKey *k, int on)
{
    Window root = DefaultRootWindow(display);
    for (int i = 0; i < 4; i++) {
        if (on)
            XGrabKey(display, k->code, k->state | lock_masks[i], root, False, GrabModeAsync, GrabModeAsync);
        else
            XUngrabKey(display, k->code, k->state | lock_masks[i], root);
    }
    XFlush(display);
}

/* vk is a Windows virtual-key code; letters and digits equal their ASCII capitals. */
int RegisterHotKey(void *hwnd, int id, unsigned int modifiers, unsigned int vk)
{
    char name[2] = { (char)vk, 0 };
    if (!open_display())
        return 0;
    KeySym sym = XStringToKeysym(name);
    KeyCode code = sym == NoSymbol ? 0 : XKeysymToKeycode(display, sym);
    if (!code)
        return 0;
    HotKey *k = calloc(1, sizeof *k);
    k->hwnd = (Window)hwnd;
    k->id = id;
    k->code = code;
    k->state = (modifiers & MOD_ALT ? Mod1Mask : 0) | (modifiers & MOD_CONTROL ? ControlMask : 0)
        | (modifiers & MOD_SHIFT ? ShiftMask : 0) | (modifiers & MOD_WIN ? Mod4Mask : 0);
    pthread_mutex_lock(&lock);
    grab(k, 1);
    k->next = hotkeys;
    hotkeys = k;
    pthread_mutex_unlock(&lock);
    return 1;
}

int UnregisterHotKey(void *hwnd, int id)
{
    int found = 0;
    pthread_mutex_lock(&lock);
    for (HotKey **p = &hotkeys; *p; p = &(*p)->next) {
        HotKey *k = *p;
        if (k->hwnd == (Window)hwnd && k->id == id) {
            grab(k, 0);
            *p = k->next;
            free(k);
            found = 1;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return found;
}
