#!/usr/bin/env bash
# Builds the stand-in for the Microsoft Access ODBC driver (accessodbc.c on top of Debian's
# libsqliteodbc) and writes odbcinst.ini next to it, registering it under the Access driver's name.
# Use: bash stubs/odbc/build.sh; export ODBCSYSINI=<this folder>
set -euo pipefail
cd "$(dirname "$0")"
odbcdir="/usr/lib/$(dpkg-architecture -qDEB_HOST_MULTIARCH)/odbc"
gcc -shared -fPIC -O2 -o libaccessodbc.so accessodbc.c \
    -Wl,--no-as-needed "$odbcdir/libsqlite3odbc.so" -Wl,-rpath,"$odbcdir" -ldl
cat > odbcinst.ini <<INI
; Written by build.sh: the Access driver name served by the SQLite ODBC driver (libaccessodbc.so)
[Microsoft Access Driver (*.mdb)]
Description = SQLite ODBC driver behind the Access driver name
Driver = $PWD/libaccessodbc.so
Setup = $odbcdir/libsqlite3odbc.so
INI
