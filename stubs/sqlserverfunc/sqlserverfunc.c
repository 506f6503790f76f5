/* Stand-in for the SQL Server functions the given SQL calls on the company database, as a SQLite
 * extension (libsqlserverfunc.so) that the SQLite ODBC driver loads with LoadExt= in the company
 * connection strings: upper() over every letter (SQLite's changes ASCII letters only) and T-SQL's
 * str(float [, length [, decimal]]). Text is UTF-8 in and out. */
#include <locale.h>
#include <math.h>
#include <stdio.h>
#include <string.h>
#include <wctype.h>
#include <sqlite3ext.h>
SQLITE_EXTENSION_INIT1

static locale_t utf8;

/* UPPER: each UTF-8 character to its capital letter; bytes that are no UTF-8 stay as they are. */
static void upper(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    const unsigned char *s = sqlite3_value_text(argv[0]);
    if (s == NULL) { sqlite3_result_null(ctx); return; }
    int n = sqlite3_value_bytes(argv[0]), o = 0;
    unsigned char *out = sqlite3_malloc(2 * n + 1); /* a capital takes at most 1.5 times the bytes */
    if (out == NULL) { sqlite3_result_error_nomem(ctx); return; }
    for (int i = 0; i < n;)
    {
        unsigned c = s[i];
        int len = c < 0x80 ? 1 : (c & 0xE0) == 0xC0 ? 2 : (c & 0xF0) == 0xE0 ? 3 : (c & 0xF8) == 0xF0 ? 4 : 0;
        if (len == 0 || i + len > n) { out[o++] = s[i++]; continue; }
        if (len > 1) c &= 0x3F >> (len - 1);
        for (int k = 1; k < len; k++) c = (c << 6) | (s[i + k] & 0x3F);
        c = towupper_l(c, utf8);
        if (c < 0x80) out[o++] = c;
        else if (c < 0x800) { out[o++] = 0xC0 | c >> 6; out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | c >> 12; out[o++] = 0x80 | (c >> 6 & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | c >> 18; out[o++] = 0x80 | (c >> 12 & 0x3F); out[o++] = 0x80 | (c >> 6 & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        i += len;
    }
    sqlite3_result_text(ctx, (char *)out, o, sqlite3_free);
}

/* STR(float [, length [, decimal]]): the number rounded (half away from zero) to decimal places
 * (0 by default, at most 16), right-justified in length characters (10 by default). Decimals are
 * dropped while it is too long; if even the whole number does not fit, length '*'s. NULL for a NULL
 * argument or a negative length or decimal. */
static void str(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    for (int i = 0; i < argc; i++)
        if (sqlite3_value_type(argv[i]) == SQLITE_NULL) { sqlite3_result_null(ctx); return; }
    double x = sqlite3_value_double(argv[0]);
    int length = argc > 1 ? sqlite3_value_int(argv[1]) : 10, decimal = argc > 2 ? sqlite3_value_int(argv[2]) : 0;
    if (length < 1 || length > 8000 || decimal < 0) { sqlite3_result_null(ctx); return; }
    if (decimal > 16) decimal = 16;
    char buf[8001], num[400];
    for (int d = decimal; d >= 0; d--)
    {
        double p = pow(10, d), r = fabs(x) * p >= 1e15 ? x : (x < 0 ? -floor(-x * p + 0.5) : floor(x * p + 0.5)) / p;
        int w = snprintf(num, sizeof num, "%.*f", d, r);
        if (w <= length)
        {
            snprintf(buf, sizeof buf, "%*s", length, num);
            sqlite3_result_text(ctx, buf, length, SQLITE_TRANSIENT);
            return;
        }
    }
    memset(buf, '*', length);
    sqlite3_result_text(ctx, buf, length, SQLITE_TRANSIENT);
}

int sqlite3_sqlserverfunc_init(sqlite3 *db, char **err, const sqlite3_api_routines *api)
{
    SQLITE_EXTENSION_INIT2(api);
    if (utf8 == (locale_t)0) utf8 = newlocale(LC_CTYPE_MASK, "C.UTF-8", (locale_t)0);
    if (utf8 == (locale_t)0) { *err = sqlite3_mprintf("sqlserverfunc: no C.UTF-8 locale"); return SQLITE_ERROR; }
    int flags = SQLITE_UTF8 | SQLITE_DETERMINISTIC, rc = sqlite3_create_function(db, "upper", 1, flags, NULL, upper, NULL, NULL);
    for (int n = 1; n <= 3 && rc == SQLITE_OK; n++) rc = sqlite3_create_function(db, "str", n, flags, NULL, str, NULL, NULL);
    return rc;
}
