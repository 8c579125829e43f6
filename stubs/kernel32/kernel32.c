/*
 * Stand-in for the Windows private-profile (INI) functions of kernel32 that
 * CommonClassGrp.ClassRorWINI imports. Mono binds DllImport("kernel32") to libkernel32.so
 * beside the program: the Unicode imports to the W entry points (UTF-16 strings, sizes in
 * UTF-16 units), the ANSI import to the A entry point (UTF-8 strings, sizes in bytes).
 *
 * Behaviour follows the documented Windows calls on plain text files:
 * - section and key names match case-insensitively, blanks around them ignored;
 * - a NULL section lists the section names, a NULL key the keys of a section, each ending in
 *   NUL with one more NUL at the end; the count returned leaves that last NUL out, and a list
 *   that does not fit is cut and returns size - 2;
 * - a missing key gives the default (NULL as ""), its trailing blanks removed; a value that does
 *   not fit is cut and returns size - 1; quotes around a value are removed;
 * - writing a NULL key removes the section, a NULL value removes the key, anything else adds or
 *   updates the key in place, adding the section and the file when missing.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { char **line; int count; } Lines;

static char *dup_range(const char *s, size_t n)
{
    char *r = malloc(n + 1);
    memcpy(r, s, n);
    r[n] = 0;
    return r;
}

/* A copy of s without blanks at either end. */
static char *trim(const char *s)
{
    size_t n;
    while (*s && isspace((unsigned char)*s)) s++;
    n = strlen(s);
    while (n > 0 && isspace((unsigned char)s[n - 1])) n--;
    return dup_range(s, n);
}

static Lines read_lines(const char *file)
{
    Lines l = { NULL, 0 };
    FILE *f = fopen(file, "rb");
    char buf[65536];
    if (!f) return l;
    while (fgets(buf, sizeof buf, f)) {
        size_t n = strlen(buf);
        while (n > 0 && (buf[n - 1] == '\n' || buf[n - 1] == '\r')) n--;
        l.line = realloc(l.line, sizeof(char *) * (l.count + 1));
        l.line[l.count++] = dup_range(buf, n);
    }
    fclose(f);
    return l;
}

static int write_lines(const char *file, Lines *l)
{
    FILE *f = fopen(file, "wb");
    int i;
    if (!f) return 0;
    for (i = 0; i < l->count; i++)
        if (l->line[i]) fprintf(f, "%s\r\n", l->line[i]);
    fclose(f);
    return 1;
}

static void free_lines(Lines *l)
{
    int i;
    for (i = 0; i < l->count; i++) free(l->line[i]);
    free(l->line);
}

/* The section name of a "[name]" line, or NULL. */
static char *section_of(const char *line)
{
    char *t = trim(line), *end, *r = NULL;
    if (t[0] == '[' && (end = strchr(t, ']')) != NULL) {
        char *inner = dup_range(t + 1, end - t - 1);
        r = trim(inner);
        free(inner);
    }
    free(t);
    return r;
}

/* The key of a "key=value" line (value in *value), or NULL for other lines. */
static char *key_of(const char *line, const char **value)
{
    const char *eq = strchr(line, '=');
    char *t = trim(line);
    int comment = t[0] == ';' || t[0] == 0 || t[0] == '[';
    free(t);
    if (comment || !eq) return NULL;
    if (value) *value = eq + 1;
    t = dup_range(line, eq - line);
    {
        char *k = trim(t);
        free(t);
        return k;
    }
}

/* Index of the header of the section, or -1; *end gets the first line after the section. */
static int find_section(Lines *l, const char *name, int *end)
{
    int i, start = -1;
    char *want = trim(name);
    for (i = 0; i < l->count; i++) {
        char *s;
        if (!l->line[i] || !(s = section_of(l->line[i]))) continue;
        if (start >= 0) { free(s); break; }
        if (strcasecmp(s, want) == 0) start = i;
        free(s);
    }
    free(want);
    if (end) *end = start >= 0 ? i : -1;
    return start;
}

static int find_key(Lines *l, int start, int end, const char *name, const char **value)
{
    int i;
    char *want = trim(name);
    for (i = start + 1; i < end; i++) {
        char *k;
        if (!l->line[i] || !(k = key_of(l->line[i], value))) continue;
        if (strcasecmp(k, want) == 0) { free(k); free(want); return i; }
        free(k);
    }
    free(want);
    return -1;
}

/* Appends s and its NUL to a growing list. */
static void list_add(char **list, size_t *len, const char *s)
{
    size_t n = strlen(s) + 1;
    *list = realloc(*list, *len + n + 1);
    memcpy(*list + *len, s, n);
    *len += n;
}

/* The answer of GetPrivateProfileString in UTF-8: *is_list tells a NUL-separated list. */
static char *profile_get(const char *section, const char *key, const char *def, const char *file,
                         size_t *len, int *is_list)
{
    Lines l = read_lines(file);
    char *out = NULL;
    int i, start, end;
    *len = 0;
    *is_list = section == NULL || key == NULL;
    if (section == NULL) {
        for (i = 0; i < l.count; i++) {
            char *s = section_of(l.line[i]);
            if (s) { list_add(&out, len, s); free(s); }
        }
    } else if ((start = find_section(&l, section, &end)) >= 0 && key == NULL) {
        for (i = start + 1; i < end; i++) {
            char *k = key_of(l.line[i], NULL);
            if (k) { list_add(&out, len, k); free(k); }
        }
    } else if (key != NULL) {
        const char *value;
        if (start >= 0 && find_key(&l, start, end, key, &value) >= 0) {
            out = trim(value);
            *len = strlen(out);
            if (*len >= 2 && (out[0] == '"' || out[0] == '\'') && out[*len - 1] == out[0]) {
                memmove(out, out + 1, *len - 2);
                *len -= 2;
                out[*len] = 0;
            }
        } else {
            size_t n;
            def = def ? def : "";
            n = strlen(def);
            while (n > 0 && def[n - 1] == ' ') n--;
            out = dup_range(def, n);
            *len = n;
        }
    }
    if (!out) out = calloc(1, 1);
    free_lines(&l);
    return out;
}

static long profile_write(const char *section, const char *key, const char *value, const char *file)
{
    Lines l = read_lines(file);
    int start, end, at, ok;
    const char *old;
    if (section == NULL) { free_lines(&l); return 0; }
    start = find_section(&l, section, &end);
    if (key == NULL) {
        int i;
        for (i = start; start >= 0 && i < end; i++) { free(l.line[i]); l.line[i] = NULL; }
    } else if (value == NULL) {
        if (start >= 0 && (at = find_key(&l, start, end, key, &old)) >= 0) { free(l.line[at]); l.line[at] = NULL; }
    } else {
        char *k = trim(key), *line = malloc(strlen(k) + strlen(value) + 2);
        sprintf(line, "%s=%s", k, value);
        free(k);
        if (start >= 0 && (at = find_key(&l, start, end, key, &old)) >= 0) {
            free(l.line[at]);
            l.line[at] = line;
        } else {
            int pos;
            if (start < 0) {
                char *s = trim(section), *head = malloc(strlen(s) + 3);
                sprintf(head, "[%s]", s);
                free(s);
                l.line = realloc(l.line, sizeof(char *) * (l.count + 1));
                l.line[l.count++] = head;
                start = l.count - 1;
                end = l.count;
            }
            /* after the last line of the section that is not blank */
            for (pos = end; pos > start + 1 && (!l.line[pos - 1] || l.line[pos - 1][0] == 0); pos--) ;
            l.line = realloc(l.line, sizeof(char *) * (l.count + 1));
            memmove(l.line + pos + 1, l.line + pos, sizeof(char *) * (l.count - pos));
            l.line[pos] = line;
            l.count++;
        }
    }
    ok = write_lines(file, &l);
    free_lines(&l);
    return ok;
}

/* Copies the answer into a buffer of size units with the Windows truncation rules. */
#define COPY_OUT(T, dst, src, len, size, is_list, result) do {                         \
    if ((size) <= 0) { result = 0; break; }                                            \
    if (!(is_list)) {                                                                  \
        size_t n_ = (len) < (size_t)(size) - 1 ? (len) : (size_t)(size) - 1;           \
        memcpy(dst, src, n_ * sizeof(T)); (dst)[n_] = 0; result = (uint32_t)n_;         \
    } else if ((len) + 1 <= (size_t)(size)) {                                          \
        memcpy(dst, src, (len) * sizeof(T)); (dst)[len] = 0;                            \
        if ((len) == 0 && (size) > 1) (dst)[1] = 0;                                     \
        result = (uint32_t)(len);                                                       \
    } else {                                                                           \
        size_t n_ = (size) >= 2 ? (size_t)(size) - 2 : 0;                               \
        memcpy(dst, src, n_ * sizeof(T)); (dst)[n_] = 0;                                \
        if ((size) >= 2) (dst)[n_ + 1] = 0;                                             \
        result = (uint32_t)n_;                                                          \
    }                                                                                  \
} while (0)

uint32_t GetPrivateProfileStringA(const char *section, const char *key, const char *def,
                                  char *buf, int size, const char *file)
{
    size_t len;
    int is_list;
    uint32_t result;
    char *out = profile_get(section, key, def, file, &len, &is_list);
    COPY_OUT(char, buf, out, len, size, is_list, result);
    free(out);
    return result;
}

/* UTF-16 (with surrogates) to UTF-8; NULL stays NULL. */
static char *to_utf8(const uint16_t *w)
{
    size_t n = 0, i, o = 0;
    char *r;
    if (!w) return NULL;
    while (w[n]) n++;
    r = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) r[o++] = (char)c;
        else if (c < 0x800) { r[o++] = 0xC0 | (c >> 6); r[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { r[o++] = 0xE0 | (c >> 12); r[o++] = 0x80 | ((c >> 6) & 0x3F); r[o++] = 0x80 | (c & 0x3F); }
        else { r = realloc(r, n * 3 + o + 5); r[o++] = 0xF0 | (c >> 18); r[o++] = 0x80 | ((c >> 12) & 0x3F); r[o++] = 0x80 | ((c >> 6) & 0x3F); r[o++] = 0x80 | (c & 0x3F); }
    }
    r[o] = 0;
    return r;
}

/* UTF-8 of len bytes (NULs kept) to UTF-16; *wlen gets the unit count. */
static uint16_t *to_utf16(const char *s, size_t len, size_t *wlen)
{
    uint16_t *r = malloc(sizeof(uint16_t) * (len * 2 + 1));
    size_t i = 0, o = 0;
    while (i < len) {
        unsigned char c = s[i];
        uint32_t u;
        if (c < 0x80) { u = c; i += 1; }
        else if ((c & 0xE0) == 0xC0 && i + 1 < len) { u = ((c & 0x1F) << 6) | (s[i + 1] & 0x3F); i += 2; }
        else if ((c & 0xF0) == 0xE0 && i + 2 < len) { u = ((c & 0x0F) << 12) | ((s[i + 1] & 0x3F) << 6) | (s[i + 2] & 0x3F); i += 3; }
        else if ((c & 0xF8) == 0xF0 && i + 3 < len) { u = ((c & 0x07) << 18) | ((s[i + 1] & 0x3F) << 12) | ((s[i + 2] & 0x3F) << 6) | (s[i + 3] & 0x3F); i += 4; }
        else { u = c; i += 1; }
        if (u >= 0x10000) { u -= 0x10000; r[o++] = 0xD800 + (u >> 10); r[o++] = 0xDC00 + (u & 0x3FF); }
        else r[o++] = (uint16_t)u;
    }
    r[o] = 0;
    *wlen = o;
    return r;
}

uint32_t GetPrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *def,
                                  uint16_t *buf, int size, const uint16_t *file)
{
    char *s = to_utf8(section), *k = to_utf8(key), *d = to_utf8(def), *f = to_utf8(file), *out;
    size_t len, wlen;
    int is_list;
    uint32_t result;
    uint16_t *wout;
    out = profile_get(s, k, d, f, &len, &is_list);
    wout = to_utf16(out, len, &wlen);
    COPY_OUT(uint16_t, buf, wout, wlen, size, is_list, result);
    free(s); free(k); free(d); free(f); free(out); free(wout);
    return result;
}

long WritePrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *value, const uint16_t *file)
{
    char *s = to_utf8(section), *k = to_utf8(key), *v = to_utf8(value), *f = to_utf8(file);
    long r = profile_write(s, k, v, f);
    free(s); free(k); free(v); free(f);
    return r;
}
