/*
 * Stand-in for the two profile (INI file) functions of the Windows kernel32 library that
 * IniFile calls: GetPrivateProfileString and WritePrivateProfileString. Mono loads it as
 * libkernel32.so from the program's folder. Section and key names match without regard
 * to case; lines are "[section]" and "key=value"; lines starting with ';' are comments.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef struct { char **lines; int count; } Lines;

static void insert_line(Lines *f, int at, const char *text, size_t len)
{
    f->lines = realloc(f->lines, (f->count + 1) * sizeof(char *));
    memmove(f->lines + at + 1, f->lines + at, (f->count - at) * sizeof(char *));
    f->lines[at] = strndup(text, len);
    f->count++;
}

/* reads the file into lines, without line ends; no file gives no lines */
static Lines read_lines(const char *path)
{
    Lines f = { NULL, 0 };
    FILE *fp = fopen(path, "rb");
    if (fp == NULL)
        return f;
    char *line = NULL;
    size_t cap = 0;
    ssize_t len;
    while ((len = getline(&line, &cap, fp)) >= 0)
    {
        while (len > 0 && (line[len - 1] == '\n' || line[len - 1] == '\r'))
            len--;
        insert_line(&f, f.count, line, len);
    }
    free(line);
    fclose(fp);
    return f;
}

static void free_lines(Lines *f)
{
    for (int i = 0; i < f->count; i++)
        free(f->lines[i]);
    free(f->lines);
}

/* the trimmed text between start and end (exclusive) */
static void trim(const char **start, const char **end)
{
    while (*start < *end && isspace((unsigned char)**start))
        (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
        (*end)--;
}

static int equals(const char *a, size_t alen, const char *b)
{
    return alen == strlen(b) && strncasecmp(a, b, alen) == 0;
}

/* a section header gives its name, else NULL */
static const char *section_name(const char *line, size_t *len)
{
    const char *start = line, *end = line + strlen(line);
    trim(&start, &end);
    if (end - start < 2 || *start != '[' || end[-1] != ']')
        return NULL;
    start++;
    end--;
    trim(&start, &end);
    *len = end - start;
    return start;
}

/* a key line gives its key and value, else 0 */
static int key_value(const char *line, const char **key, size_t *keylen, const char **value, size_t *valuelen)
{
    const char *eq = strchr(line, '=');
    const char *start = line, *end;
    while (isspace((unsigned char)*start))
        start++;
    if (eq == NULL || *start == ';' || *start == '[')
        return 0;
    end = eq;
    trim(&start, &end);
    *key = start;
    *keylen = end - start;
    start = eq + 1;
    end = eq + strlen(eq);
    trim(&start, &end);
    *value = start;
    *valuelen = end - start;
    return 1;
}

/* index of the header of the section, or -1 */
static int find_section(Lines *f, const char *section)
{
    size_t len;
    for (int i = 0; i < f->count; i++)
    {
        const char *name = section_name(f->lines[i], &len);
        if (name != NULL && equals(name, len, section))
            return i;
    }
    return -1;
}

/* index of the line after the section's last line */
static int section_end(Lines *f, int header)
{
    size_t len;
    int i = header + 1;
    while (i < f->count && section_name(f->lines[i], &len) == NULL)
        i++;
    return i;
}

/* writes names into the buffer, each ended by 0 and the list by one more */
typedef struct { char *buf; int size; int pos; int full; } List;

static void list_add(List *l, const char *name, size_t len)
{
    if (l->full)
        return;
    if (l->pos + (int)len + 2 > l->size)
    {
        /* what doesn't fit is cut, and the list still ends in two zeros */
        if (l->size >= 2)
        {
            int room = l->size - 2 - l->pos;
            if (room > 0)
                memcpy(l->buf + l->pos, name, room);
            l->buf[l->size - 2] = 0;
            l->buf[l->size - 1] = 0;
            l->pos = l->size - 2;
        }
        l->full = 1;
        return;
    }
    memcpy(l->buf + l->pos, name, len);
    l->pos += len;
    l->buf[l->pos++] = 0;
    l->buf[l->pos] = 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *path)
{
    const char *name, *value;
    size_t len, valuelen;
    int result = 0;
    if (size <= 0)
        return 0;
    Lines f = read_lines(path);
    buf[0] = 0;
    if (section == NULL || key == NULL)
    {
        List l = { buf, size, 0, 0 };
        if (size >= 2)
            buf[1] = 0;
        int header = section == NULL ? -1 : find_section(&f, section);
        int end = section == NULL ? f.count : (header < 0 ? header : section_end(&f, header));
        for (int i = header + 1; i < end; i++)
        {
            if (section == NULL && (name = section_name(f.lines[i], &len)) != NULL)
                list_add(&l, name, len);
            else if (section != NULL && key_value(f.lines[i], &name, &len, &value, &valuelen))
                list_add(&l, name, len);
        }
        result = l.pos;
    }
    else
    {
        const char *found = def != NULL ? def : "";
        size_t foundlen = strlen(found);
        int header = find_section(&f, section);
        if (header >= 0)
        {
            int end = section_end(&f, header);
            for (int i = header + 1; i < end; i++)
            {
                if (key_value(f.lines[i], &name, &len, &value, &valuelen) && equals(name, len, key))
                {
                    found = value;
                    foundlen = valuelen;
                    break;
                }
            }
        }
        if ((int)foundlen > size - 1)
            foundlen = size - 1;
        memcpy(buf, found, foundlen);
        buf[foundlen] = 0;
        result = foundlen;
    }
    free_lines(&f);
    return result;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    Lines f = read_lines(path);
    const char *name, *old;
    size_t len, oldlen;
    int header = find_section(&f, section);
    int line = -1, end;
    char *text = NULL;

    if (value != NULL)
    {
        size_t size = strlen(key) + strlen(value) + 2;
        text = malloc(size);
        snprintf(text, size, "%s=%s", key, value);
    }
    if (header < 0 && value != NULL)
    {
        size_t size = strlen(section) + 3;
        char *head = malloc(size);
        snprintf(head, size, "[%s]", section);
        insert_line(&f, f.count, head, strlen(head));
        free(head);
        header = f.count - 1;
    }
    if (header >= 0)
    {
        end = section_end(&f, header);
        for (int i = header + 1; i < end && line < 0; i++)
        {
            if (key_value(f.lines[i], &name, &len, &old, &oldlen) && equals(name, len, key))
                line = i;
        }
        if (line >= 0)
        {
            free(f.lines[line]);
            if (text != NULL)
                f.lines[line] = strdup(text);
            else
            {
                memmove(f.lines + line, f.lines + line + 1, (f.count - line - 1) * sizeof(char *));
                f.count--;
            }
        }
        else if (text != NULL)
        {
            /* a new key follows the section's last key, before any blank lines */
            while (end > header + 1 && f.lines[end - 1][0] == 0)
                end--;
            insert_line(&f, end, text, strlen(text));
        }
    }
    free(text);

    FILE *fp = fopen(path, "wb");
    if (fp == NULL)
    {
        free_lines(&f);
        return 0;
    }
    for (int i = 0; i < f.count; i++)
        fprintf(fp, "%s\r\n", f.lines[i]);
    int ok = fclose(fp) == 0;
    free_lines(&f);
    return ok;
}
