/* Stand-in for the Windows user32.dll, shell32.dll and uxtheme.dll calls of the add-in on Linux.
 * Built as libuser32.so, libshell32.so and libuxtheme.so beside the host. The window functions
 * forward to the host (stubs/OutlookHost), which registers one callback a function at start
 * (shim_register) and does the work on its own WinForms controls. The shell32 ID lists are built
 * here: a list holds one item, the path's UTF-8 bytes, and ends with a zero length. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef intptr_t P;
enum { FIND_WINDOW, ENUM_CHILD_WINDOWS, GET_CLASS_NAME, SET_PARENT, SET_WINDOW_POS, SET_WINDOW_TEXT,
       GET_CLIENT_RECT, MOVE_WINDOW, SEND_MESSAGE, SWITCH_TO_THIS_WINDOW, SLOTS };
static void *slots[SLOTS];

void shim_register(int slot, void *fn) { if (slot >= 0 && slot < SLOTS) slots[slot] = fn; }

#define CALL(slot, type, ...) (slots[slot] ? ((type)slots[slot])(__VA_ARGS__) : 0)

P FindWindow(const char *cls, const char *caption)
{ return CALL(FIND_WINDOW, P (*)(const char *, const char *), cls, caption); }
int EnumChildWindows(P parent, void *proc, P lparam)
{ return CALL(ENUM_CHILD_WINDOWS, int (*)(P, void *, P), parent, proc, lparam); }
int GetClassName(P hwnd, char *buffer, int max)
{ return CALL(GET_CLASS_NAME, int (*)(P, char *, int), hwnd, buffer, max); }
P SetParent(P child, P parent)
{ return CALL(SET_PARENT, P (*)(P, P), child, parent); }
int SetWindowPos(P hwnd, P after, int x, int y, int cx, int cy, unsigned flags)
{ return CALL(SET_WINDOW_POS, int (*)(P, P, int, int, int, int, unsigned), hwnd, after, x, y, cx, cy, flags); }
int SetWindowText(P hwnd, const char *text)
{ return CALL(SET_WINDOW_TEXT, int (*)(P, const char *), hwnd, text); }
int GetClientRect(P hwnd, int *rect)
{ return CALL(GET_CLIENT_RECT, int (*)(P, int *), hwnd, rect); }
int MoveWindow(P hwnd, int x, int y, int cx, int cy, int repaint)
{ return SetWindowPos(hwnd, 0, x, y, cx, cy, 0x0004 /* SWP_NOZORDER */); }
P SendMessage(P hwnd, unsigned msg, P wparam, P lparam)
{ return CALL(SEND_MESSAGE, P (*)(P, unsigned, P, P), hwnd, msg, wparam, lparam); }
void SwitchToThisWindow(P hwnd, int alttab)
{ if (slots[SWITCH_TO_THIS_WINDOW]) ((void (*)(P))slots[SWITCH_TO_THIS_WINDOW])(hwnd); }

/* uxtheme: there are no visual styles here. */
int SetWindowTheme(P hwnd, const void *app, const void *idlist) { return 0; }
int GetCurrentThemeName(void *file, int a, void *colour, int b, void *size, int c) { return (int)0x80004005; }

/* shell32 */
void *ILCreateFromPath(const char *path)
{
    size_t n = strlen(path) + 1;
    unsigned char *pidl = calloc(1, n + 4);
    uint16_t cb = (uint16_t)(n + 2);
    memcpy(pidl, &cb, 2);
    memcpy(pidl + 2, path, n);
    return pidl;
}
int ILGetSize(const unsigned char *pidl)
{
    int size = 2;
    uint16_t cb;
    while (pidl && (memcpy(&cb, pidl + size - 2, 2), cb)) size += cb;
    return pidl ? size : 0;
}
void ILFree(void *pidl) { free(pidl); }
