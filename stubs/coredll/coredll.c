/* Stand-in for coredll (and aygshell), the Windows CE system libraries, on Linux under Mono:
 * the entry points the handheld clients call, reached through the dllmap in their .config.
 * Hot keys are only booked (no hardware keys here), the device id is the machine id, and
 * there is no sound device or gesture engine. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define MAX_HOTKEYS 64
#define IOCTL_HAL_GET_DEVICEID 0x01010054
#define DEVICE_ID_HEADER 20 /* dwSize, dwPresetIDOffset, dwPresetIDBytes, dwPlatformIDOffset, dwPlatformIDBytes */

static struct { void *hwnd; int id; unsigned mods; unsigned vk; } hotkeys[MAX_HOTKEYS];
static int hotkeyCount;

/* Books hot key (mods, vk) for hwnd; fails when another registration already holds it. */
int RegisterHotKey(void *hwnd, int id, unsigned mods, unsigned vk)
{
    for (int i = 0; i < hotkeyCount; i++)
        if (hotkeys[i].mods == mods && hotkeys[i].vk == vk) { errno = EBUSY; return 0; }
    if (hotkeyCount == MAX_HOTKEYS) { errno = ENOMEM; return 0; }
    hotkeys[hotkeyCount].hwnd = hwnd;
    hotkeys[hotkeyCount].id = id;
    hotkeys[hotkeyCount].mods = mods;
    hotkeys[hotkeyCount].vk = vk;
    hotkeyCount++;
    return 1;
}

/* Frees hot key (mods, vk), whoever holds it. */
int UnregisterFunc1(unsigned mods, int vk)
{
    for (int i = 0; i < hotkeyCount; i++)
        if (hotkeys[i].mods == mods && hotkeys[i].vk == (unsigned)vk) { hotkeys[i] = hotkeys[--hotkeyCount]; break; }
    return 1;
}

static int hexval(char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    return -1;
}

/* Only IOCTL_HAL_GET_DEVICEID: a DEVICE_ID whose preset id is the 16 bytes of the machine id. */
int KernelIoControl(uint32_t code, void *inBuf, uint32_t inSize, uint8_t *outBuf, uint32_t outSize, uint32_t *bytesReturned)
{
    uint8_t id[16];
    char text[64] = { 0 };
    uint32_t header[5];
    FILE *f;

    if (code != IOCTL_HAL_GET_DEVICEID) { errno = ENOSYS; return 0; }
    f = fopen("/etc/machine-id", "r");
    if (f == NULL) f = fopen("/var/lib/dbus/machine-id", "r");
    if (f == NULL) { errno = ENOENT; return 0; }
    if (fgets(text, sizeof text, f) == NULL) text[0] = 0;
    fclose(f);
    for (int i = 0; i < 16; i++) {
        int hi = hexval(text[2 * i]), lo = hexval(text[2 * i + 1]);
        if (hi < 0 || lo < 0) { errno = EINVAL; return 0; }
        id[i] = (uint8_t)(hi * 16 + lo);
    }

    header[0] = DEVICE_ID_HEADER + sizeof id;
    header[1] = DEVICE_ID_HEADER;
    header[2] = sizeof id;
    header[3] = DEVICE_ID_HEADER + sizeof id;
    header[4] = 0;
    if (bytesReturned) *bytesReturned = 0;
    if (outBuf == NULL || outSize < header[0]) {
        if (outBuf != NULL && outSize >= 4) memcpy(outBuf, header, 4);
        errno = ENOBUFS;
        return 0;
    }
    memcpy(outBuf, header, DEVICE_ID_HEADER);
    memcpy(outBuf + DEVICE_ID_HEADER, id, sizeof id);
    if (bytesReturned) *bytesReturned = header[0];
    return 1;
}

/* No sound device here: nothing is played. */
int PlaySound(const void *sound, void *module, int flags)
{
    errno = ENODEV;
    return 0;
}

/* No gesture engine here, so there is nothing to turn off. */
int DisableGestures(void *hwnd, int64_t gestures, int scope)
{
    return 1;
}
