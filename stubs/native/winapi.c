/*
 * Stand-in for the Windows API functions the program imports (user32, kernel32, shell32, advapi32),
 * for running under Mono on Linux through <dllmap> entries. Each one does the plain thing on Linux:
 * window and menu calls do nothing and return what Windows returns when there is nothing to do,
 * SetCurrentDirectory changes directory, ShellExecute opens the file with xdg-open, and the registry
 * calls read HKEY_LOCAL_MACHINE from Mono's registry files (/etc/mono/registry/LocalMachine).
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_MORE_DATA 234
#define REG_SZ 1
#define HKEY_LOCAL_MACHINE ((uintptr_t)0x80000002u)

/* user32 */
void ReleaseCapture(void) {}
intptr_t SendMessage(intptr_t hWnd, int msg, int wParam, int lParam) { return 0; }
intptr_t GetSystemMenu(int hWnd, int bRevert) { return 0; }
intptr_t GetMenuItemCount(int hMenu) { return -1; }
intptr_t RemoveMenu(int hMenu, int position, int flags) { return 0; }
intptr_t DrawMenuBar(int hWnd) { return 0; }

/* kernel32 */
int SetCurrentDirectory(const char *path) { return path != NULL && chdir(path) == 0; }

/* shell32: returns a value above 32 on success, as Windows does */
int ShellExecute(int hwnd, const char *operation, const char *file, const char *parameters,
                 const char *directory, int showCmd)
{
    pid_t pid;
    if (file == NULL)
        return ERROR_FILE_NOT_FOUND;
    pid = fork();
    if (pid < 0)
        return ERROR_FILE_NOT_FOUND;
    if (pid == 0) {
        if (fork() == 0) {
            if (directory != NULL && *directory)
                if (chdir(directory) != 0) _exit(1);
            execlp("xdg-open", "xdg-open", file, (char *)NULL);
            _exit(127);
        }
        _exit(0);
    }
    waitpid(pid, NULL, 0);
    return 42;
}

/* advapi32: a key handle is the malloc'd folder of the key in Mono's registry */
int RegOpenKeyEx(uintptr_t hKey, const char *subKey, int options, int samDesired, uintptr_t *result)
{
    const char *base = "/etc/mono/registry/LocalMachine";
    char *path, *p;
    *result = 0;
    if (hKey != HKEY_LOCAL_MACHINE || subKey == NULL)
        return ERROR_FILE_NOT_FOUND;
    path = malloc(strlen(base) + strlen(subKey) + 2);
    sprintf(path, "%s/%s", base, subKey);
    for (p = path + strlen(base); *p; p++)
        *p = *p == '\\' ? '/' : (char)tolower((unsigned char)*p);
    if (access(path, F_OK) != 0) {
        free(path);
        return ERROR_FILE_NOT_FOUND;
    }
    *result = (uintptr_t)path;
    return ERROR_SUCCESS;
}

int RegCloseKey(uintptr_t hKey)
{
    if (hKey != 0 && hKey != HKEY_LOCAL_MACHINE)
        free((void *)hKey);
    return ERROR_SUCCESS;
}

/* Replaces the XML entities of s in place. */
static void unescape(char *s)
{
    static const char *names[] = { "&amp;", "&lt;", "&gt;", "&quot;", "&apos;" };
    static const char chars[] = "&<>\"'";
    char *out = s;
    while (*s) {
        int i, n = -1;
        for (i = 0; i < 5 && *s == '&'; i++)
            if (strncmp(s, names[i], strlen(names[i])) == 0) n = i;
        if (n >= 0) {
            *out++ = chars[n];
            s += strlen(names[n]);
        } else
            *out++ = *s++;
    }
    *out = 0;
}

/* Writes the UTF-8 string s as UTF-16 (with its terminating zero) into out, if given; returns the bytes it takes. */
static uint32_t utf16(const char *s, uint16_t *out, uint32_t room)
{
    uint32_t n = 0;
    const unsigned char *u = (const unsigned char *)s;
    for (;;) {
        uint32_t c = *u++;
        if (c >= 0xF0) { c = ((c & 7) << 18) | ((u[0] & 63) << 12) | ((u[1] & 63) << 6) | (u[2] & 63); u += 3; }
        else if (c >= 0xE0) { c = ((c & 15) << 12) | ((u[0] & 63) << 6) | (u[1] & 63); u += 2; }
        else if (c >= 0xC0) { c = ((c & 31) << 6) | (u[0] & 63); u += 1; }
        if (c >= 0x10000) {
            if (out && n + 2 <= room / 2) { out[n] = 0xD800 | ((c - 0x10000) >> 10); out[n + 1] = 0xDC00 | (c & 0x3FF); }
            n += 2;
        } else {
            if (out && n + 1 <= room / 2) out[n] = (uint16_t)c;
            n += 1;
        }
        if (c == 0)
            return n * 2;
    }
}

int RegQueryValueExW(uintptr_t hKey, const uint16_t *valueName, int reserved, uint32_t *type,
                     uint16_t *data, uint32_t *cbData)
{
    char name[512] = "", file[4096], *xml, *p;
    FILE *f;
    long size;
    int i, rc = ERROR_FILE_NOT_FOUND;
    if (hKey == 0 || hKey == HKEY_LOCAL_MACHINE)
        return ERROR_FILE_NOT_FOUND;
    for (i = 0; valueName != NULL && valueName[i] && i < 511; i++)
        name[i] = valueName[i] < 128 ? (char)valueName[i] : '?';
    name[i] = 0;
    snprintf(file, sizeof file, "%s/values.xml", (const char *)hKey);
    if ((f = fopen(file, "rb")) == NULL)
        return ERROR_FILE_NOT_FOUND;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    rewind(f);
    xml = calloc(1, size + 1);
    size = (long)fread(xml, 1, size, f);
    fclose(f);
    for (p = strstr(xml, "<value name=\""); p != NULL; p = strstr(p, "<value name=\"")) {
        char *start = p + 13, *end = strchr(start, '"'), *text, *close;
        if (end == NULL) break;
        *end = 0;
        unescape(start);
        text = strchr(end + 1, '>');
        if (text == NULL) break;
        text++;
        close = strstr(text, "</value>");
        if (close == NULL) break;
        *close = 0;
        p = close + 1;
        if (strcasecmp(start, name) != 0)
            continue;
        unescape(text);
        if (type) *type = REG_SZ;
        {
            uint32_t need = utf16(text, NULL, 0);
            uint32_t room = cbData ? *cbData : 0;
            rc = ERROR_SUCCESS;
            if (data != NULL && need > room)
                rc = ERROR_MORE_DATA;
            else if (data != NULL)
                utf16(text, data, room);
            if (cbData) *cbData = need;
        }
        break;
    }
    free(xml);
    return rc;
}
