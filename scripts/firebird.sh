#!/usr/bin/env bash
# Installs Debian's Firebird 3 server when missing, starts it without systemd, gives SYSDBA the
# password of Properties.Resources.ConnectionStringFB and creates the database file it names.
# May be run again on a machine where Firebird is already installed or running.
set -euo pipefail
resx="$(dirname "$0")/../src/Properties/Resources.resx"
polaczenie=$(grep -A1 '"ConnectionStringFB"' "$resx" | sed -n 's/.*<value>\(.*\)<\/value>.*/\1/p')
haslo=$(sed -n 's/.*Password=\([^;]*\).*/\1/p' <<<"$polaczenie")
baza=$(sed -n 's/.*Database=\([^;]*\).*/\1/p' <<<"$polaczenie")

if ! command -v isql-fb >/dev/null; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q firebird3.0-server
fi
/etc/init.d/firebird3.0 start >/dev/null
for i in $(seq 30); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done

# The package writes SYSDBA's password to SYSDBA.password; it is kept in step with the one set here.
. /etc/firebird/3.0/SYSDBA.password
sql() { isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" "$@"; }
if [ ! -f "$baza" ]; then
    sql <<<"CREATE DATABASE 'localhost:$baza' DEFAULT CHARACTER SET UTF8; COMMIT;"
fi
if [ "$ISC_PASSWORD" != "$haslo" ]; then
    sql "localhost:$baza" <<<"ALTER USER SYSDBA PASSWORD '$haslo'; COMMIT;"
    sed -i "s/^ISC_PASSWORD=.*/ISC_PASSWORD=\"$haslo\"/" /etc/firebird/3.0/SYSDBA.password
fi
