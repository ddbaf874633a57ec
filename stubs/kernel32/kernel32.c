/*
 * Stand-in for the ini calls of kernel32.dll that SubPrg.Sub imports, for running
 * off Windows (mapped by SubPrg.dll.config). Only the calls the program makes:
 * GetPrivateProfileInt and WritePrivateProfileString. A '\' in a file name is read as '/'.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *read_file(const char *name, char *path)
{
    size_t i;
    for (i = 0; name[i] && i < 4095; i++) path[i] = name[i] == '\\' ? '/' : name[i];
    path[i] = 0;
    char *text = calloc(1, 1);
    FILE *f = fopen(path, "rb");
    if (!f) return text;
    size_t len = 0, n;
    char buf[4096];
    while ((n = fread(buf, 1, sizeof buf, f)) > 0) {
        text = realloc(text, len + n + 1);
        memcpy(text + len, buf, n);
        len += n;
        text[len] = 0;
    }
    fclose(f);
    return text;
}

/* Trimmed copy of [s, e) into out. */
static void trim(const char *s, const char *e, char *out, size_t size)
{
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    size_t n = (size_t)(e - s) < size - 1 ? (size_t)(e - s) : size - 1;
    memcpy(out, s, n);
    out[n] = 0;
}

/*
 * Finds key in section. Sets *line_start and *line_end to the key's line, or both to the
 * end of the section (where a new key goes), or both to -1 when the section is missing.
 * Returns the value's start offset, or -1.
 */
static long find(const char *text, const char *section, const char *key, long *line_start, long *line_end)
{
    char word[1024];
    int in_section = 0;
    long value = -1;
    *line_start = *line_end = -1;
    for (const char *p = text; *p; ) {
        const char *e = strchr(p, '\n');
        if (!e) e = p + strlen(p);
        trim(p, e, word, sizeof word);
        if (word[0] == '[') {
            char *close = strchr(word, ']');
            if (in_section) break;
            if (close) {
                trim(word + 1, close, word, sizeof word);
                in_section = strcasecmp(word, section) == 0;
            }
            if (in_section) *line_start = *line_end = (*e ? e + 1 : e) - text;
        } else if (in_section) {
            const char *eq = memchr(p, '=', (size_t)(e - p));
            if (eq) {
                trim(p, eq, word, sizeof word);
                if (strcasecmp(word, key) == 0) {
                    *line_start = p - text;
                    *line_end = (*e ? e + 1 : e) - text;
                    value = eq + 1 - text;
                    break;
                }
            }
            if (word[0]) *line_start = *line_end = (*e ? e + 1 : e) - text;
        }
        p = *e ? e + 1 : e;
    }
    return value;
}

int GetPrivateProfileInt(const char *section, const char *key, int def, const char *file)
{
    char path[4096];
    char *text = read_file(file, path);
    long start, end, value = find(text, section, key, &start, &end);
    int result = value < 0 ? def : (int)strtol(text + value, NULL, 10);
    free(text);
    return result;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char path[4096];
    char *text = read_file(file, path);
    long start, end;
    find(text, section, key, &start, &end);
    FILE *f = fopen(path, "wb");
    if (!f) {
        free(text);
        return 0;
    }
    size_t len = strlen(text);
    if (start < 0) {
        fputs(text, f);
        if (len && text[len - 1] != '\n') fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    } else {
        fwrite(text, 1, (size_t)start, f);
        if (start && text[start - 1] != '\n') fputc('\n', f);
        fprintf(f, "%s=%s\n", key, value);
        fputs(text + end, f);
    }
    fclose(f);
    free(text);
    return 1;
}
