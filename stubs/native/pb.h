/*
 * Minimal protocol-buffer wire format reading and writing for the C stand-ins of the product's
 * native DLLs (Backplane_Interop.c, ModelExporterUI_Interop.c): the lanravan messages arrive and
 * leave as serialized bytes, and these helpers read the few fields the stand-ins look at and
 * write the few messages they answer with. Field numbers are the schema's (lanravan).
 * Also: the System.Guid layout the managed side passes by value, and its text form.
 */
#ifndef STUBS_NATIVE_PB_H
#define STUBS_NATIVE_PB_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>

/* System.Guid in memory (and as ToByteArray gives it): Data1 LE, Data2 LE, Data3 LE, Data4. */
typedef struct { uint8_t b[16]; } guid_t;

typedef struct { const uint8_t *p; size_t n; } pb_slice;

typedef struct { uint8_t *p; size_t n, cap; } pb_buf;

enum { PB_VARINT = 0, PB_FIXED64 = 1, PB_LEN = 2, PB_FIXED32 = 5 };

static inline pb_slice pb_sl(const void *p, size_t n) { pb_slice s; s.p = (const uint8_t *)p; s.n = n; return s; }

static int pb_read_varint(pb_slice m, size_t *pos, uint64_t *v)
{
    uint64_t r = 0;
    int shift = 0;
    while (*pos < m.n && shift < 64)
    {
        uint8_t c = m.p[(*pos)++];
        r |= (uint64_t)(c & 0x7f) << shift;
        shift += 7;
        if (c < 0x80) { *v = r; return 1; }
    }
    return 0;
}

/* Reads the next field at *pos: its number, wire type, the varint/fixed value or the length-
 * delimited slice. Returns 0 at the end or on malformed input. */
static int pb_next(pb_slice m, size_t *pos, uint32_t *field, int *wt, uint64_t *v, pb_slice *s)
{
    uint64_t key, len;
    if (*pos >= m.n || !pb_read_varint(m, pos, &key)) return 0;
    *field = (uint32_t)(key >> 3);
    *wt = (int)(key & 7);
    *v = 0;
    s->p = NULL; s->n = 0;
    switch (*wt)
    {
    case PB_VARINT: return pb_read_varint(m, pos, v);
    case PB_FIXED64:
        if (*pos + 8 > m.n) return 0;
        memcpy(v, m.p + *pos, 8); *pos += 8; return 1;
    case PB_FIXED32:
        if (*pos + 4 > m.n) return 0;
        { uint32_t t; memcpy(&t, m.p + *pos, 4); *v = t; } *pos += 4; return 1;
    case PB_LEN:
        if (!pb_read_varint(m, pos, &len) || *pos + len > m.n) return 0;
        s->p = m.p + *pos; s->n = (size_t)len; *pos += (size_t)len; return 1;
    default: return 0;
    }
}

/* Last occurrence of a length-delimited field (bytes, string or sub-message). */
static int pb_get_len(pb_slice m, uint32_t f, pb_slice *out)
{
    size_t pos = 0; uint32_t fn; int wt; uint64_t v; pb_slice s; int found = 0;
    while (pb_next(m, &pos, &fn, &wt, &v, &s))
        if (fn == f && wt == PB_LEN) { *out = s; found = 1; }
    return found;
}

/* Last occurrence of a varint or fixed field. */
static int pb_get_varint(pb_slice m, uint32_t f, uint64_t *out)
{
    size_t pos = 0; uint32_t fn; int wt; uint64_t v; pb_slice s; int found = 0;
    while (pb_next(m, &pos, &fn, &wt, &v, &s))
        if (fn == f && wt != PB_LEN) { *out = v; found = 1; }
    return found;
}

static int64_t pb_get_int(pb_slice m, uint32_t f, int64_t dflt)
{
    uint64_t v;
    return pb_get_varint(m, f, &v) ? (int64_t)v : dflt;
}

static int pb_has(pb_slice m, uint32_t f)
{
    size_t pos = 0; uint32_t fn; int wt; uint64_t v; pb_slice s;
    while (pb_next(m, &pos, &fn, &wt, &v, &s))
        if (fn == f) return 1;
    return 0;
}

/* Iterates the occurrences of a repeated length-delimited field: call with *pos = 0. */
static int pb_iter_len(pb_slice m, uint32_t f, size_t *pos, pb_slice *out)
{
    uint32_t fn; int wt; uint64_t v; pb_slice s;
    while (pb_next(m, pos, &fn, &wt, &v, &s))
        if (fn == f && wt == PB_LEN) { *out = s; return 1; }
    return 0;
}

static int pb_count(pb_slice m, uint32_t f)
{
    size_t pos = 0; pb_slice s; int n = 0;
    while (pb_iter_len(m, f, &pos, &s)) n++;
    return n;
}

/* A lanravan.Guid sub-message: `message Guid { required bytes value = 1; }`. */
static int pb_get_guid(pb_slice m, uint32_t f, guid_t *g)
{
    pb_slice sub, val;
    memset(g, 0, sizeof *g);
    if (!pb_get_len(m, f, &sub) || !pb_get_len(sub, 1, &val) || val.n != 16) return 0;
    memcpy(g->b, val.p, 16);
    return 1;
}

static int pb_guid_of(pb_slice guidMsg, guid_t *g)
{
    pb_slice val;
    memset(g, 0, sizeof *g);
    if (!pb_get_len(guidMsg, 1, &val) || val.n != 16) return 0;
    memcpy(g->b, val.p, 16);
    return 1;
}

/* Copies a string field into a fresh NUL-terminated buffer (caller frees); "" when absent. */
static char *pb_get_str(pb_slice m, uint32_t f)
{
    pb_slice s = { NULL, 0 };
    char *r;
    pb_get_len(m, f, &s);
    r = (char *)malloc(s.n + 1);
    if (s.n) memcpy(r, s.p, s.n);
    r[s.n] = 0;
    return r;
}

/* ---- writing ---- */

static void pb_reserve(pb_buf *b, size_t extra)
{
    if (b->n + extra <= b->cap) return;
    b->cap = (b->n + extra) * 2 + 64;
    b->p = (uint8_t *)realloc(b->p, b->cap);
}

static void pb_raw(pb_buf *b, const void *p, size_t n)
{
    pb_reserve(b, n);
    if (n) memcpy(b->p + b->n, p, n);
    b->n += n;
}

static void pb_varint(pb_buf *b, uint64_t v)
{
    pb_reserve(b, 10);
    while (v >= 0x80) { b->p[b->n++] = (uint8_t)(v | 0x80); v >>= 7; }
    b->p[b->n++] = (uint8_t)v;
}

static void pb_tag(pb_buf *b, uint32_t f, int wt) { pb_varint(b, ((uint64_t)f << 3) | (uint64_t)wt); }

static void pb_put_varint(pb_buf *b, uint32_t f, uint64_t v) { pb_tag(b, f, PB_VARINT); pb_varint(b, v); }

static void pb_put_bytes(pb_buf *b, uint32_t f, const void *p, size_t n)
{
    pb_tag(b, f, PB_LEN);
    pb_varint(b, n);
    pb_raw(b, p, n);
}

static void pb_put_str(pb_buf *b, uint32_t f, const char *s) { pb_put_bytes(b, f, s, strlen(s)); }

static void pb_put_guid(pb_buf *b, uint32_t f, const guid_t *g)
{
    uint8_t inner[18];
    inner[0] = (1 << 3) | PB_LEN;
    inner[1] = 16;
    memcpy(inner + 2, g->b, 16);
    pb_put_bytes(b, f, inner, sizeof inner);
}

/* Copies every field of m except field `skip` (0 skips nothing). */
static void pb_copy_except(pb_buf *b, pb_slice m, uint32_t skip)
{
    size_t pos = 0, start = 0; uint32_t fn; int wt; uint64_t v; pb_slice s;
    while (start = pos, pb_next(m, &pos, &fn, &wt, &v, &s))
        if (fn != skip) pb_raw(b, m.p + start, pos - start);
}

static void pb_free(pb_buf *b) { free(b->p); b->p = NULL; b->n = b->cap = 0; }

/* ---- Guid text and helpers ---- */

static const guid_t GUID_EMPTY = { { 0 } };

static int guid_is_empty(const guid_t *g) { return memcmp(g->b, GUID_EMPTY.b, 16) == 0; }

static int guid_eq(const guid_t *a, const guid_t *b) { return memcmp(a->b, b->b, 16) == 0; }

/* "{xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}" lowercase, as System.Guid.ToString() in braces;
 * the managed cache binds Guids this way. out needs 39 bytes. */
static void guid_to_braced(const guid_t *g, char *out)
{
    const uint8_t *b = g->b;
    sprintf(out, "{%02x%02x%02x%02x-%02x%02x-%02x%02x-%02x%02x-%02x%02x%02x%02x%02x%02x}",
        b[3], b[2], b[1], b[0], b[5], b[4], b[7], b[6], b[8], b[9], b[10], b[11], b[12], b[13], b[14], b[15]);
}

static int hexval(int c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    return -1;
}

/* Parses the braced or plain "D" form; returns 0 when the text is no Guid. */
static int guid_parse(const char *s, guid_t *g)
{
    uint8_t raw[16];
    int n = 0, i;
    static const int order[16] = { 3, 2, 1, 0, 5, 4, 7, 6, 8, 9, 10, 11, 12, 13, 14, 15 };
    memset(g, 0, sizeof *g);
    if (!s) return 0;
    for (; *s && n < 32; s++)
    {
        int h;
        if (*s == '{' || *s == '}' || *s == '-') continue;
        if ((h = hexval((unsigned char)*s)) < 0) return 0;
        if (n % 2 == 0) raw[n / 2] = (uint8_t)(h << 4); else raw[n / 2] |= (uint8_t)h;
        n++;
    }
    if (n != 32) return 0;
    for (i = 0; i < 16; i++) g->b[order[i]] = raw[i];
    return 1;
}

/* UTF-16 (LPWStr as Mono passes it) to a fresh UTF-8 string; caller frees. */
static char *utf16_to_utf8(const uint16_t *w)
{
    size_t n = 0, i, o = 0;
    char *r;
    if (!w) { r = (char *)malloc(1); r[0] = 0; return r; }
    while (w[n]) n++;
    r = (char *)malloc(n * 3 + 1);
    for (i = 0; i < n; i++)
    {
        uint32_t c = w[i];
        if (c >= 0xd800 && c < 0xdc00 && i + 1 < n && w[i + 1] >= 0xdc00 && w[i + 1] < 0xe000)
        {
            c = 0x10000 + ((c - 0xd800) << 10) + (w[i + 1] - 0xdc00);
            i++;
        }
        if (c < 0x80) r[o++] = (char)c;
        else if (c < 0x800) { r[o++] = (char)(0xc0 | (c >> 6)); r[o++] = (char)(0x80 | (c & 0x3f)); }
        else if (c < 0x10000) { r[o++] = (char)(0xe0 | (c >> 12)); r[o++] = (char)(0x80 | ((c >> 6) & 0x3f)); r[o++] = (char)(0x80 | (c & 0x3f)); }
        else { r[o++] = (char)(0xf0 | (c >> 18)); r[o++] = (char)(0x80 | ((c >> 12) & 0x3f)); r[o++] = (char)(0x80 | ((c >> 6) & 0x3f)); r[o++] = (char)(0x80 | (c & 0x3f)); }
    }
    r = (char *)realloc(r, o + 1);
    r[o] = 0;
    return r;
}

/* Writes a message into the caller's StringBuilder buffer (LPStr), cut to its capacity. */
static void set_error(char *errorMsg, int capacity, const char *fmt, const char *arg)
{
    if (!errorMsg || capacity <= 0) return;
    snprintf(errorMsg, (size_t)capacity, fmt, arg ? arg : "");
}

/* Folder path joined with a file name; the managed cache folders end with '/', others may not. */
static char *path_join(const char *dir, const char *name)
{
    size_t n = strlen(dir);
    char *r = (char *)malloc(n + strlen(name) + 2);
    strcpy(r, dir);
    if (n && r[n - 1] != '/' && r[n - 1] != '\\') strcat(r, "/");
    strcat(r, name);
    return r;
}

#endif
