/* Stands in for kernel32.dll's GetPrivateProfileString and WritePrivateProfileString, which
 * Mono on Linux lacks. Reads and writes INI files as Windows does: sections and keys match
 * without regard to case, spaces around keys and values are dropped, a value in matching
 * quotes loses them, and writes keep the rest of the file, ending lines with CR LF.
 * A backslash in the path is taken as a directory separator. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *unix_path(const char *path)
{
    char *p = strdup(path), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

/* Reads the whole file; NULL when it can't be opened. */
static char *read_file(const char *path)
{
    char *file = unix_path(path), *text;
    FILE *f = fopen(file, "rb");
    long n;
    free(file);
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(n + 1);
    n = (long)fread(text, 1, n, f);
    text[n] = 0;
    fclose(f);
    return text;
}

/* Cuts the spaces around s in place. */
static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* Splits text into lines in place: returns the next line and moves *rest past it. */
static char *next_line(char **rest)
{
    char *line = *rest, *end;
    if (!*line)
        return NULL;
    end = line + strcspn(line, "\r\n");
    if (*end == '\r' && end[1] == '\n')
        *end++ = 0;
    if (*end)
        *end++ = 0;
    *rest = end;
    return line;
}

/* The section a "[name]" line opens, or NULL for any other line. */
static char *section_of(char *line)
{
    char *s = trim(line), *e;
    if (*s != '[' || !(e = strchr(s, ']')))
        return NULL;
    *e = 0;
    return trim(s + 1);
}

/* Whether line is "key=..." for this key; *value is set to what follows the '='. */
static int is_key(char *line, const char *key, char **value)
{
    char *eq = strchr(line, '='), *name;
    size_t n;
    if (!eq)
        return 0;
    name = line;
    while (isspace((unsigned char)*name))
        name++;
    n = eq - name;
    while (n && isspace((unsigned char)name[n - 1]))
        n--;
    *value = eq + 1;
    return n == strlen(key) && strncasecmp(name, key, n) == 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *path)
{
    char *text = read_file(path), *rest = text, *line, *name, *value;
    const char *found = NULL;
    char *result;
    int in_section = 0, n;

    while (text && !found && (line = next_line(&rest)))
    {
        char copy[4096];
        snprintf(copy, sizeof copy, "%s", line);
        if ((name = section_of(copy)))
            in_section = strcasecmp(name, section) == 0;
        else if (in_section && is_key(line, key, &value))
            found = value;
    }
    result = strdup(found ? found : def ? def : "");
    value = trim(result);
    n = (int)strlen(value);
    if (found && n >= 2 && (value[0] == '"' || value[0] == '\'') && value[n - 1] == value[0])
    {
        value[n - 1] = 0;
        value++;
        n -= 2;
    }
    if (size <= 0)
        n = 0;
    else
    {
        if (n > size - 1)
            n = size - 1;
        memcpy(buffer, value, n);
        buffer[n] = 0;
    }
    free(result);
    free(text);
    return n;
}

/* A NULL str deletes the key, a NULL key the whole section. */
int WritePrivateProfileString(const char *section, const char *key, const char *str,
                              const char *path)
{
    char *text = read_file(path), *rest = text, *line, *name, *value, *file;
    size_t add = strlen(section) + (key ? strlen(key) : 0) + (str ? strlen(str) : 0) + 8;
    char *out = malloc((text ? strlen(text) * 2 : 0) + add * 2);
    size_t len = 0, end = 0; /* end: just after the section's last non-blank line in out */
    int in_section = 0, seen = 0, done = 0, ok;
    FILE *f;

    while (text && (line = next_line(&rest)))
    {
        char copy[4096];
        snprintf(copy, sizeof copy, "%s", line);
        if ((name = section_of(copy)))
            seen |= in_section = strcasecmp(name, section) == 0;
        else if (in_section && key && is_key(line, key, &value))
        {
            if (str)
                len += sprintf(out + len, "%s=%s\r\n", key, str);
            end = len;
            done = 1;
            continue;
        }
        if (in_section && !key)
            continue;
        len += sprintf(out + len, "%s\r\n", line);
        if (in_section && *trim(line))
            end = len;
    }
    if (key && str && !done)
    {
        char entry[4096];
        size_t n = snprintf(entry, sizeof entry, "%s=%s\r\n", key, str);
        if (!seen)
        {
            len += sprintf(out + len, "[%s]\r\n", section);
            end = len;
        }
        memmove(out + end + n, out + end, len - end);
        memcpy(out + end, entry, n);
        len += n;
    }
    file = unix_path(path);
    f = fopen(file, "wb");
    ok = f && fwrite(out, 1, len, f) == len;
    if (f)
        fclose(f);
    free(file);
    free(out);
    free(text);
    return ok;
}
