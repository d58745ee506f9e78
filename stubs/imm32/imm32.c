/*
 * Stand-in for Imm32.dll, the Windows input method (IME) API, so that the calls the tool makes
 * before running a command work under Mono. There is no input method here: no input context,
 * never a composition string, the IME is never open. src/App.config maps Imm32.dll to this
 * library (libimm32.so), which the build compiles beside the program.
 */
#include <stdint.h>

intptr_t ImmGetContext(intptr_t hWnd)
{
    return 0;
}

int ImmGetOpenStatus(intptr_t hIMC)
{
    return 0;
}

int ImmGetCompositionString(intptr_t hIMC, int dwIndex, void *lpBuf, int dwBufLen)
{
    return 0;
}

int ImmReleaseContext(intptr_t hWnd, intptr_t hIMC)
{
    return 1;
}
