/*
 * Stand-in for the Windows API GetPrivateProfileString (kernel32), which SQLServerSetup (069)
 * calls to read Component\resource2012.txt. Mono maps kernel32.dll to this library through
 * SQLServerSetup.exe.config. Reads "[section]" / "key=value" lines; names compare without case,
 * backslashes in the path are taken as folder separators, a missing file, section or key gives
 * the default. Returns the number of characters copied, as the Windows function does.
 */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s)) s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = '\0';
    return s;
}

static unsigned int copy_out(const char *value, char *ret, unsigned int size)
{
    size_t n;
    if (ret == NULL || size == 0) return 0;
    n = strlen(value);
    if (n > size - 1) n = size - 1;
    memcpy(ret, value, n);
    ret[n] = '\0';
    return (unsigned int)n;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *ret, unsigned int size, const char *file)
{
    char path[4096], line[4096];
    const char *fallback = def ? def : "";
    int in_section = 0;
    FILE *fp;
    size_t i;

    if (section == NULL || key == NULL || file == NULL) return copy_out(fallback, ret, size);
    strncpy(path, file, sizeof(path) - 1);
    path[sizeof(path) - 1] = '\0';
    for (i = 0; path[i]; i++) if (path[i] == '\\') path[i] = '/';

    fp = fopen(path, "r");
    if (fp == NULL) return copy_out(fallback, ret, size);
    while (fgets(line, sizeof(line), fp) != NULL) {
        char *s = trim(line), *eq;
        if (*s == ';' || *s == '\0') continue;
        if (*s == '[') {
            char *close = strchr(s, ']');
            if (close) *close = '\0';
            in_section = strcasecmp(trim(s + 1), section) == 0;
            continue;
        }
        if (!in_section || (eq = strchr(s, '=')) == NULL) continue;
        *eq = '\0';
        if (strcasecmp(trim(s), key) == 0) {
            char *value = trim(eq + 1);
            size_t n = strlen(value);
            if (n >= 2 && (value[0] == '"' || value[0] == '\'') && value[n - 1] == value[0]) {
                value[n - 1] = '\0';
                value++;
            }
            fclose(fp);
            return copy_out(value, ret, size);
        }
    }
    fclose(fp);
    return copy_out(fallback, ret, size);
}
