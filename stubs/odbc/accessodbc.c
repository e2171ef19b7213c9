/* Stands in for the Microsoft Access ODBC driver: exports only SQLDriverConnect, which turns the
   connection string's DBQ=<file> into Database=<file> and hands it on to Debian's SQLite ODBC
   driver (libsqlite3odbc, linked in by build.sh); every other ODBC call goes to that driver. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sql.h>

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC hdbc, SQLHWND hwnd, SQLCHAR *in, SQLSMALLINT inlen,
                                   SQLCHAR *out, SQLSMALLINT outmax, SQLSMALLINT *outlen,
                                   SQLUSMALLINT completion)
{
    SQLRETURN (SQL_API *next)(SQLHDBC, SQLHWND, SQLCHAR *, SQLSMALLINT, SQLCHAR *, SQLSMALLINT,
                              SQLSMALLINT *, SQLUSMALLINT) = dlsym(RTLD_NEXT, "SQLDriverConnect");
    size_t len = in == NULL ? 0 : (inlen == SQL_NTS ? strlen((char *)in) : (size_t)inlen);
    char *conn = malloc(len * 3 + 1), *p = conn; /* "DBQ=" (4) -> "Database=" (9) fits in 3x */
    SQLRETURN ret;

    if (conn == NULL || next == NULL) {
        free(conn);
        return SQL_ERROR;
    }
    for (size_t i = 0; i < len; i++) {
        if ((i == 0 || in[i - 1] == ';') && len - i >= 4 && strncasecmp((char *)in + i, "DBQ=", 4) == 0) {
            memcpy(p, "Database=", 9);
            p += 9;
            i += 3;
        } else {
            *p++ = in[i];
        }
    }
    *p = '\0';
    ret = next(hdbc, hwnd, (SQLCHAR *)conn, SQL_NTS, out, outmax, outlen, completion);
    free(conn);
    return ret;
}
