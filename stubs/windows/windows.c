/*
 * Windows stand-in: the Imm32.dll and USER32.DLL entry points that RichTextBoxEx
 * calls, for Mono on Linux, where neither library exists. It is built as
 * libImm32.so and copied as libUSER32.DLL.so (see src/Yanma.csproj).
 * There is no input method here: no composition is ever in progress, and the
 * scroll position is always 0.
 */

int ImmGetContext(void *hWnd)
{
    return 0;
}

int ImmGetCompositionString(int hIMC, int dwIndex, void *lpBuf, int dwBufLen)
{
    return 0;
}

int ImmReleaseContext(void *hWnd, int hIMC)
{
    return 1;
}

int GetScrollPos(void *handle, int kind)
{
    return 0;
}
