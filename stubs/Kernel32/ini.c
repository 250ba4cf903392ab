/*
 * Stand-in for the two Kernel32 INI functions that CIniFile imports (GetPrivateProfileString,
 * WritePrivateProfileString), which Mono does not have. Built as libKernel32.so and mapped from
 * Kernel32.dll by ThermoLeaf.exe.config. Files hold [section] lines and key=value lines; names
 * are compared without case, as Windows does. Strings arrive as UTF-8 (CharSet.Auto on Mono).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *read_all(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *buf;
    long n;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    buf = malloc(n + 1);
    *len = fread(buf, 1, n, f);
    buf[*len] = 0;
    fclose(f);
    return buf;
}

/* Trims [s, e) of blanks; returns the new start and sets *e. */
static const char *trim(const char *s, const char **e)
{
    while (s < *e && isspace((unsigned char)*s)) s++;
    while (*e > s && isspace((unsigned char)(*e)[-1])) (*e)--;
    return s;
}

static int same(const char *s, const char *e, const char *name)
{
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Walks the lines of text. Sets *sec_end to the end of the section's last line (or NULL when the
 * section is absent), and key_start and key_end to the line holding the key (or NULL). */
static void find(const char *text, const char *section, const char *key,
                 const char **sec_end, const char **key_start, const char **key_end)
{
    const char *p = text;
    int in = 0;
    *sec_end = *key_start = *key_end = NULL;
    while (*p) {
        const char *eol = strchr(p, '\n');
        const char *next = eol ? eol + 1 : p + strlen(p);
        const char *e = eol ? eol : next, *s = trim(p, &e);
        if (s < e && *s == '[') {
            const char *ce = memchr(s, ']', e - s);
            const char *ne = ce ? ce : e, *ns = trim(s + 1, &ne);
            in = same(ns, ne, section);
        } else if (in && key && s < e && *s != ';') {
            const char *eq = memchr(s, '=', e - s);
            if (eq) {
                const char *ke = eq, *ks = trim(s, &ke);
                if (same(ks, ke, key)) { *key_start = p; *key_end = next; }
            }
        }
        if (in) *sec_end = next;
        p = next;
    }
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *out, unsigned int size, const char *path)
{
    size_t len;
    char *text = read_all(path, &len);
    const char *value = def ? def : "", *value_end = value + strlen(value);
    const char *sec_end, *ks, *ke;
    unsigned int n;
    if (size == 0) { free(text); return 0; }
    if (text && section && key) {
        find(text, section, key, &sec_end, &ks, &ke);
        if (ks) {
            const char *e = ke;
            value = strchr(ks, '=') + 1;
            while (e > value && (e[-1] == '\n' || e[-1] == '\r')) e--;
            value = trim(value, &e);
            value_end = e;
        }
    }
    n = (unsigned int)(value_end - value);
    if (n > size - 1) n = size - 1;
    memcpy(out, value, n);
    out[n] = 0;
    free(text);
    return n;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    size_t len = 0;
    char *text = read_all(path, &len);
    const char *sec_end, *ks, *ke;
    FILE *f;
    if (!section) { free(text); return 0; }
    if (!text) { text = calloc(1, 1); len = 0; }
    find(text, section, key, &sec_end, &ks, &ke);
    f = fopen(path, "wb");
    if (!f) { free(text); return 0; }
    if (ks) {                               /* replace (or, with no value, delete) the key's line */
        fwrite(text, 1, ks - text, f);
        if (value) fprintf(f, "%s=%s\r\n", key, value);
        fputs(ke, f);
    } else if (sec_end) {                   /* add the key at the end of its section */
        fwrite(text, 1, sec_end - text, f);
        if (sec_end > text && sec_end[-1] != '\n') fputs("\r\n", f);
        if (key && value) fprintf(f, "%s=%s\r\n", key, value);
        fputs(sec_end, f);
    } else {                                /* add the section at the end of the file */
        fputs(text, f);
        if (len && text[len - 1] != '\n') fputs("\r\n", f);
        fprintf(f, "[%s]\r\n", section);
        if (key && value) fprintf(f, "%s=%s\r\n", key, value);
    }
    fclose(f);
    free(text);
    return 1;
}
