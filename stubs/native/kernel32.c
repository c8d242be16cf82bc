/* Stand-in for Windows' kernel32.dll, as far as the launcher needs it under Mono on Linux:
 * only GetVersionExA, which reports a Windows version taken from LAUNCHER_OS_VERSION
 * ("major.minor.build", default "10.0.19045"; "5.1.2600" reports XP, which the launcher refuses).
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* OSVERSIONINFOEXA; the plain OSVERSIONINFOA (148 bytes) ends after szCSDVersion. */
typedef struct {
    uint32_t dwOSVersionInfoSize;
    uint32_t dwMajorVersion;
    uint32_t dwMinorVersion;
    uint32_t dwBuildNumber;
    uint32_t dwPlatformId;
    char szCSDVersion[128];
    uint16_t wServicePackMajor;
    uint16_t wServicePackMinor;
    uint16_t wSuiteMask;
    uint8_t wProductType;
    uint8_t wReserved;
} OsVersionInfoExA;

#define VER_PLATFORM_WIN32_NT 2
#define VER_NT_WORKSTATION 1

int GetVersionExA(void *info)
{
    OsVersionInfoExA v;
    const char *env = getenv("LAUNCHER_OS_VERSION");
    unsigned major = 10, minor = 0, build = 19045;
    uint32_t size;

    if (!info) return 0;
    memcpy(&size, info, sizeof size);
    if (size != 148 && size != sizeof v) return 0;
    if (env && *env) {
        unsigned a = 0, b = 0, c = 0;
        if (sscanf(env, "%u.%u.%u", &a, &b, &c) >= 1) { major = a; minor = b; build = c; }
    }
    memset(&v, 0, sizeof v);
    v.dwOSVersionInfoSize = size;
    v.dwMajorVersion = major;
    v.dwMinorVersion = minor;
    v.dwBuildNumber = build;
    v.dwPlatformId = VER_PLATFORM_WIN32_NT;
    v.wProductType = VER_NT_WORKSTATION;
    memcpy(info, &v, size);
    return 1;
}
