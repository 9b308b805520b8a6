/*
 * A plain stand-in for Windows' user32.dll (SendInput, GetAsyncKeyState) and sas.dll (SendSAS),
 * which do not exist off Windows. It is compiled with gcc into libuser32.so and libsas.so beside
 * the assemblies that load HPProgrammableKey.dll, where Mono looks for them.
 *
 * SendInput writes one line per input to the file named by USER32_STUB_LOG, else to standard
 * output. GetAsyncKeyState reports as held the virtual-key codes listed (hex, comma-separated) in
 * USER32_STUB_HELD_KEYS.
 */
#include <stdio.h>
#include <stdlib.h>

/* The layout of Windows' INPUT on 64-bit: the union takes the size of the mouse input. */
typedef struct {
    int dx, dy;
    unsigned int mouseData, dwFlags, time;
    void *dwExtraInfo;
} MOUSEINPUT;

typedef struct {
    unsigned short wVk, wScan;
    unsigned int dwFlags, time;
    void *dwExtraInfo;
} KEYBDINPUT;

typedef struct {
    unsigned int type;
    union {
        MOUSEINPUT mi;
        KEYBDINPUT ki;
    } u;
} INPUT;

static FILE *open_log(void)
{
    const char *path = getenv("USER32_STUB_LOG");
    return path ? fopen(path, "a") : stdout;
}

static void close_log(FILE *log)
{
    if (log != stdout)
        fclose(log);
    else
        fflush(log);
}

unsigned int SendInput(unsigned int count, const INPUT *inputs, int size)
{
    if (size != (int)sizeof(INPUT))
        return 0;
    FILE *log = open_log();
    if (!log)
        return 0;
    for (unsigned int i = 0; i < count; i++) {
        const KEYBDINPUT *key = &inputs[i].u.ki;
        fprintf(log, "SendInput type=%u wVk=0x%02X wScan=%u dwFlags=0x%X", inputs[i].type, key->wVk, key->wScan, key->dwFlags);
        /* A typed character is shown too, where it is printable ASCII. */
        if ((key->dwFlags & 0x4) && key->wScan >= 0x20 && key->wScan < 0x7F)
            fprintf(log, " '%c'", key->wScan);
        fputc('\n', log);
    }
    close_log(log);
    return count;
}

short GetAsyncKeyState(int virtualKey)
{
    const char *held = getenv("USER32_STUB_HELD_KEYS");
    while (held && *held) {
        char *end;
        unsigned long key = strtoul(held, &end, 16);
        if (end == held)
            break;
        if ((int)key == virtualKey)
            return (short)0x8000;
        held = (*end == ',') ? end + 1 : end;
    }
    return 0;
}

void SendSAS(int asUser)
{
    FILE *log = open_log();
    if (!log)
        return;
    fprintf(log, "SendSAS asUser=%d\n", asUser);
    close_log(log);
}
