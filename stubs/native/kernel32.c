/*
 * Stands in for kernel32.dll's GetPrivateProfileString and WritePrivateProfileString,
 * the only kernel32 calls of src/IniFile.cs, so that Mono on Linux can read and write the
 * program's ini file. Mono passes the strings as UTF-8 (CharSet.Ansi); nSize is the
 * capacity of the caller's StringBuilder.
 *
 * INI semantics as the Win32 calls have them: "[section]" lines and "key=value" lines,
 * section and key matched without regard to case, spaces around keys and values ignored,
 * other lines kept as they are. A missing section or key reads as lpDefault. Writing creates
 * the file, the section and the key as needed; new lines take the file's own line ending, CRLF
 * for a new file.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

struct ini
{
    char *text;   /* the whole file, cut into lines in place */
    char **lines; /* each line without its line ending */
    int count;
    const char *eol;
};

/* Reads the file into lines; a missing file gives no lines. */
static void ini_load(struct ini *ini, const char *path)
{
    FILE *f = fopen(path, "rb");
    long size = 0;
    char *p;

    ini->count = 0;
    ini->eol = "\r\n";
    if (f != NULL)
    {
        fseek(f, 0, SEEK_END);
        size = ftell(f);
        fseek(f, 0, SEEK_SET);
    }
    ini->text = malloc(size + 1);
    ini->lines = malloc(sizeof(char *) * (size + 2));
    if (f != NULL)
    {
        size = (long)fread(ini->text, 1, size, f);
        fclose(f);
    }
    ini->text[size] = '\0';
    if (strchr(ini->text, '\n') != NULL && strstr(ini->text, "\r\n") == NULL)
    {
        ini->eol = "\n";
    }
    for (p = ini->text; *p != '\0';)
    {
        char *end = strchr(p, '\n');

        ini->lines[ini->count++] = p;
        if (end == NULL)
        {
            break;
        }
        if (end > p && end[-1] == '\r')
        {
            end[-1] = '\0';
        }
        *end = '\0';
        p = end + 1;
    }
}

static void ini_free(struct ini *ini)
{
    free(ini->lines);
    free(ini->text);
}

/* Copies s without its leading and trailing blanks into out (of size n). */
static void trim_copy(const char *s, size_t len, char *out, size_t n)
{
    while (len > 0 && isspace((unsigned char)*s))
    {
        s++;
        len--;
    }
    while (len > 0 && isspace((unsigned char)s[len - 1]))
    {
        len--;
    }
    if (len >= n)
    {
        len = n - 1;
    }
    memcpy(out, s, len);
    out[len] = '\0';
}

/* Returns 1 when the line is "[name]" (name compared without case), 0 for another
   section line, -1 for a line that opens no section. */
static int is_section(const char *line, const char *name)
{
    char buf[1024];
    const char *close;

    while (isspace((unsigned char)*line))
    {
        line++;
    }
    if (*line != '[' || (close = strchr(line, ']')) == NULL)
    {
        return -1;
    }
    trim_copy(line + 1, close - line - 1, buf, sizeof(buf));
    return strcasecmp(buf, name) == 0;
}

/* Returns the "=" of a "key=value" line whose key is name, or NULL. */
static char *is_key(char *line, const char *name)
{
    char buf[1024];
    char *eq = strchr(line, '=');

    if (eq == NULL)
    {
        return NULL;
    }
    trim_copy(line, eq - line, buf, sizeof(buf));
    return strcasecmp(buf, name) == 0 ? eq : NULL;
}

/* Finds the section's line; *end gets the index after its last line. -1 when absent. */
static int find_section(struct ini *ini, const char *section, int *end)
{
    int i;
    int start = -1;

    for (i = 0; i < ini->count; i++)
    {
        int s = is_section(ini->lines[i], section);

        if (start < 0 && s == 1)
        {
            start = i;
        }
        else if (start >= 0 && s >= 0)
        {
            break;
        }
    }
    *end = i;
    return start;
}

int GetPrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpDefault,
                            char *lpReturnedString, int nSize, const char *lpFileName)
{
    struct ini ini;
    char value[4096];
    int start, end, i;
    size_t len;

    trim_copy(lpDefault != NULL ? lpDefault : "", strlen(lpDefault != NULL ? lpDefault : ""),
              value, sizeof(value));
    ini_load(&ini, lpFileName);
    start = find_section(&ini, lpAppName, &end);
    for (i = start + 1; start >= 0 && i < end; i++)
    {
        char *eq = is_key(ini.lines[i], lpKeyName);

        if (eq != NULL)
        {
            trim_copy(eq + 1, strlen(eq + 1), value, sizeof(value));
            break;
        }
    }
    ini_free(&ini);

    /* Like Win32: at most nSize - 1 characters and a terminating NUL; the count copied. */
    if (nSize <= 0)
    {
        return 0;
    }
    len = strlen(value);
    if (len > (size_t)nSize - 1)
    {
        len = nSize - 1;
    }
    memcpy(lpReturnedString, value, len);
    lpReturnedString[len] = '\0';
    return (int)len;
}

int WritePrivateProfileString(const char *lpAppName, const char *lpKeyName, const char *lpString,
                              const char *lpFileName)
{
    struct ini ini;
    int start, end, i, last;
    int found = -1;
    FILE *f;

    ini_load(&ini, lpFileName);
    start = find_section(&ini, lpAppName, &end);
    last = start;
    for (i = start + 1; start >= 0 && i < end; i++)
    {
        if (is_key(ini.lines[i], lpKeyName) != NULL)
        {
            found = i;
        }
        if (ini.lines[i][strspn(ini.lines[i], " \t")] != '\0')
        {
            last = i;
        }
    }

    f = fopen(lpFileName, "wb");
    if (f == NULL)
    {
        ini_free(&ini);
        return 0;
    }
    for (i = 0; i < ini.count; i++)
    {
        if (i == found)
        {
            fprintf(f, "%s=%s%s", lpKeyName, lpString, ini.eol);
        }
        else
        {
            fprintf(f, "%s%s", ini.lines[i], ini.eol);
        }
        if (i == last && found < 0)
        {
            /* A new key goes after the last non-blank line of its section. */
            fprintf(f, "%s=%s%s", lpKeyName, lpString, ini.eol);
        }
    }
    if (start < 0)
    {
        /* A new section goes at the end of the file. */
        fprintf(f, "%s[%s]%s%s=%s%s", ini.count > 0 ? ini.eol : "", lpAppName, ini.eol,
                lpKeyName, lpString, ini.eol);
    }
    fclose(f);
    ini_free(&ini);
    return 1;
}
