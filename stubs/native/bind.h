/*
 * Binding a prepared statement's arguments from a format string, for the C stand-ins of the
 * product's native DLLs (Backplane_Interop.c, ModelExporterUI_Interop.c): g = guid_t* (bound as
 * its braced text), b = (const void*, int), i = int, s = const char*, d = double, n = NULL.
 */
#ifndef STUBS_NATIVE_BIND_H
#define STUBS_NATIVE_BIND_H

#include <stdarg.h>
#include <sqlite3.h>
#include "pb.h"

static void bind_args(sqlite3_stmt *st, const char *fmt, va_list ap)
{
    int i = 1;
    for (; fmt && *fmt; fmt++, i++)
    {
        if (*fmt == 'g')
        {
            char t[39];
            guid_to_braced(va_arg(ap, const guid_t *), t);
            sqlite3_bind_text(st, i, t, -1, SQLITE_TRANSIENT);
        }
        else if (*fmt == 'b')
        {
            const void *p = va_arg(ap, const void *);
            int n = va_arg(ap, int);
            sqlite3_bind_blob(st, i, p ? p : "", n, SQLITE_TRANSIENT);
        }
        else if (*fmt == 'i') sqlite3_bind_int(st, i, va_arg(ap, int));
        else if (*fmt == 's') sqlite3_bind_text(st, i, va_arg(ap, const char *), -1, SQLITE_TRANSIENT);
        else if (*fmt == 'd') sqlite3_bind_double(st, i, va_arg(ap, double));
        else if (*fmt == 'n') sqlite3_bind_null(st, i);
    }
}

#endif
