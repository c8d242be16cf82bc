/* Stand-in for Windows' user32.dll, as far as the launcher needs it under Mono on Linux:
 * only GetAsyncKeyState, which reads the real keyboard state from the X server
 * (one XOpenDisplay(NULL) connection, XQueryKeymap). Returns 0x8000 when the key is down,
 * 0 when it is up, unknown, or there is no display.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>

static Display *dpy;
static int tried;

/* Fills syms with the X keysyms for a Windows virtual-key code; returns how many. */
static int vk_to_keysyms(int vk, KeySym syms[3])
{
    if (vk >= 0x41 && vk <= 0x5A) { syms[0] = XK_a + (vk - 0x41); return 1; }
    if (vk >= 0x30 && vk <= 0x39) { syms[0] = XK_0 + (vk - 0x30); return 1; }
    if (vk >= 0x70 && vk <= 0x7B) { syms[0] = XK_F1 + (vk - 0x70); return 1; }
    if (vk >= 0x60 && vk <= 0x69) { syms[0] = XK_KP_0 + (vk - 0x60); return 1; }
    switch (vk) {
    case 0x10: syms[0] = XK_Shift_L; syms[1] = XK_Shift_R; return 2;          /* VK_SHIFT */
    case 0x11: syms[0] = XK_Control_L; syms[1] = XK_Control_R; return 2;      /* VK_CONTROL */
    case 0x12: syms[0] = XK_Alt_L; syms[1] = XK_Alt_R; syms[2] = XK_ISO_Level3_Shift; return 3; /* VK_MENU */
    case 0xA0: syms[0] = XK_Shift_L; return 1;
    case 0xA1: syms[0] = XK_Shift_R; return 1;
    case 0xA2: syms[0] = XK_Control_L; return 1;
    case 0xA3: syms[0] = XK_Control_R; return 1;
    case 0xA4: syms[0] = XK_Alt_L; return 1;
    case 0xA5: syms[0] = XK_Alt_R; syms[1] = XK_ISO_Level3_Shift; return 2;
    case 0x08: syms[0] = XK_BackSpace; return 1;
    case 0x09: syms[0] = XK_Tab; return 1;
    case 0x0D: syms[0] = XK_Return; syms[1] = XK_KP_Enter; return 2;
    case 0x1B: syms[0] = XK_Escape; return 1;
    case 0x20: syms[0] = XK_space; return 1;
    case 0x21: syms[0] = XK_Prior; return 1;
    case 0x22: syms[0] = XK_Next; return 1;
    case 0x23: syms[0] = XK_End; return 1;
    case 0x24: syms[0] = XK_Home; return 1;
    case 0x25: syms[0] = XK_Left; return 1;
    case 0x26: syms[0] = XK_Up; return 1;
    case 0x27: syms[0] = XK_Right; return 1;
    case 0x28: syms[0] = XK_Down; return 1;
    case 0x2D: syms[0] = XK_Insert; return 1;
    case 0x2E: syms[0] = XK_Delete; return 1;
    }
    return 0;
}

short GetAsyncKeyState(int vk)
{
    KeySym syms[3];
    char keys[32];
    int i, n = vk_to_keysyms(vk, syms);

    if (n == 0) return 0;
    if (!tried) { tried = 1; dpy = XOpenDisplay(NULL); }
    if (!dpy) return 0;
    XQueryKeymap(dpy, keys);
    for (i = 0; i < n; i++) {
        KeyCode kc = XKeysymToKeycode(dpy, syms[i]);
        if (kc && (keys[kc / 8] & (1 << (kc % 8)))) return (short)0x8000;
    }
    return 0;
}
