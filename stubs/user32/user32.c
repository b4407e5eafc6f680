/* Stand-in for Windows' user32.dll under Mono: only HideCaret, which Mono's own user32 lacks. */
/* It cannot hide Mono's caret; like the real call on success, it returns non-zero for a window. */
int HideCaret(void *hwnd)
{
    return hwnd != 0;
}
