/*
 * Stand-in for kernel32's GetPrivateProfileString and WritePrivateProfileString, the Windows ini-file API that
 * CIniFile (the options and filters) and the plug-ins' CIniFile call through [DllImport("kernel32")]. Under Mono on
 * Linux this library, built as libkernel32.so beside the program, is what that DllImport finds.
 *
 * An ini file is lines of "[section]" and "key=value". Sections and keys match ignoring case and surrounding blanks;
 * a missing key (or a missing file) gives the default. A write creates the file, the section and the key as needed,
 * replaces an existing value in its line and keeps every other line as it was.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct {
    char *text;    /* the whole file, NUL-terminated */
    char **lines;  /* each line, without its '\n' */
    int count;
    int crlf;      /* the file ends its lines with "\r\n" */
} IniFile;

static void ini_load(IniFile *ini, const char *path)
{
    long size = 0;
    FILE *f = fopen(path, "rb");
    memset(ini, 0, sizeof(*ini));
    if (f != NULL) {
        fseek(f, 0, SEEK_END);
        size = ftell(f);
        fseek(f, 0, SEEK_SET);
    }
    ini->text = malloc(size + 1);
    if (f != NULL) {
        size = (long)fread(ini->text, 1, size, f);
        fclose(f);
    }
    ini->text[size] = '\0';
    ini->lines = malloc(sizeof(char *) * (size + 2));
    for (char *p = ini->text; *p != '\0';) {
        char *end = strchr(p, '\n');
        ini->lines[ini->count++] = p;
        if (end == NULL)
            break;
        if (end > p && end[-1] == '\r')
            ini->crlf = 1;
        *end = '\0';
        p = end + 1;
    }
}

static void ini_free(IniFile *ini)
{
    free(ini->lines);
    free(ini->text);
}

/* Points *start at the first non-blank character of s[0..len) and returns the length without the outer blanks. */
static size_t trim(const char *s, size_t len, const char **start)
{
    while (len > 0 && isspace((unsigned char)*s)) {
        s++;
        len--;
    }
    while (len > 0 && isspace((unsigned char)s[len - 1]))
        len--;
    *start = s;
    return len;
}

static int same_name(const char *s, size_t len, const char *name)
{
    const char *n;
    size_t nlen = trim(name, strlen(name), &n);
    return len == nlen && strncasecmp(s, n, len) == 0;
}

/* 1 when the line is a section header; *matches tells whether it names the section. */
static int is_header(const char *line, const char *section, int *matches)
{
    const char *s;
    size_t len = trim(line, strlen(line), &s);
    if (len < 2 || s[0] != '[' || s[len - 1] != ']')
        return 0;
    len = trim(s + 1, len - 2, &s);
    *matches = same_name(s, len, section);
    return 1;
}

/* 1 when the line is "key=value" for the key; *value and *vlen then give the value without its outer blanks. */
static int is_key(const char *line, const char *key, const char **value, size_t *vlen)
{
    const char *name, *eq = strchr(line, '=');
    size_t len;
    if (eq == NULL)
        return 0;
    len = trim(line, eq - line, &name);
    if (!same_name(name, len, key))
        return 0;
    *vlen = trim(eq + 1, strlen(eq + 1), value);
    return 1;
}

/* Finds the section's header line and the key's line (-1 when missing); *last is the section's last non-blank line. */
static void ini_find(IniFile *ini, const char *section, const char *key, int *header, int *keyLine, int *last)
{
    int inSection = 0, matches;
    const char *value;
    size_t vlen;
    *header = *keyLine = *last = -1;
    for (int i = 0; i < ini->count; i++) {
        const char *s;
        if (is_header(ini->lines[i], section, &matches)) {
            if (inSection)
                return;
            inSection = matches;
            if (matches)
                *header = *last = i;
        } else if (inSection) {
            if (trim(ini->lines[i], strlen(ini->lines[i]), &s) > 0)
                *last = i;
            if (*keyLine < 0 && is_key(ini->lines[i], key, &value, &vlen))
                *keyLine = i;
        }
    }
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *ret, int size,
                            const char *path)
{
    IniFile ini;
    int header, keyLine, last;
    const char *value = def != NULL ? def : "";
    size_t len = strlen(value);
    if (ret == NULL || size <= 0)
        return 0;
    ini_load(&ini, path);
    if (section != NULL && key != NULL) {
        ini_find(&ini, section, key, &header, &keyLine, &last);
        if (keyLine >= 0)
            is_key(ini.lines[keyLine], key, &value, &len);
    }
    if (len > (size_t)size - 1)
        len = size - 1;
    memcpy(ret, value, len);
    ret[len] = '\0';
    ini_free(&ini);
    return (int)len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    IniFile ini;
    int header, keyLine, last;
    FILE *f;
    const char *eol;
    if (section == NULL || key == NULL || value == NULL || path == NULL)
        return 0;
    ini_load(&ini, path);
    ini_find(&ini, section, key, &header, &keyLine, &last);
    f = fopen(path, "wb");
    if (f == NULL) {
        ini_free(&ini);
        return 0;
    }
    eol = ini.crlf ? "\r\n" : "\n";
    for (int i = 0; i < ini.count; i++) {
        if (i == keyLine)
            fprintf(f, "%s=%s%s", key, value, eol);
        else
            fprintf(f, "%s%s", ini.lines[i], ini.crlf ? "\n" : eol);
        if (keyLine < 0 && i == last)
            fprintf(f, "%s=%s%s", key, value, eol);
    }
    if (header < 0)
        fprintf(f, "%s[%s]%s%s=%s%s", ini.count > 0 ? eol : "", section, eol, key, value, eol);
    fclose(f);
    ini_free(&ini);
    return 1;
}
