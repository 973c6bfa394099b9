#!/usr/bin/env bash
# Stands in for the SCADA node install on this machine: lays down in <dir> what the install writes on Windows.
#   bwcfg.db            the node's configuration database (SQLite, built from DatabaseManager/bwcfg.sql)
#   odbcinst.ini        the SQLite3 ODBC driver (Debian libsqliteodbc)
#   odbc.ini            DSN bwdb_access -> bwcfg.db
#   registry/           Mono file registry (HKLM): the install's Uninstall key with InstallLocation -> node/
#   node/               the node root folder, with the download and datacore programs the node steps start
#   env                 the variables to use (ODBCSYSINI, ODBCINI, MONO_REGISTRY_PATH): `. <dir>/env`
# Usage: stubs/scada-node/setup.sh <dir>     (an existing bwcfg.db is kept; delete it for a fresh one)
set -euo pipefail
[ $# -eq 1 ] || { echo "usage: $0 <dir>" >&2; exit 2; }
here="$(cd "$(dirname "$0")" && pwd)"
schema="$here/../../DatabaseManager/bwcfg.sql"
mkdir -p "$1"
dir="$(cd "$1" && pwd)"

driver=/usr/lib/x86_64-linux-gnu/odbc/libsqlite3odbc.so
[ -e "$driver" ] || driver="$(find /usr/lib -name libsqlite3odbc.so 2>/dev/null | head -n 1)"
[ -n "$driver" ] || { echo "libsqliteodbc is not installed" >&2; exit 1; }

if [ ! -s "$dir/bwcfg.db" ]; then
  rm -f "$dir/bwcfg.db.new"
  sqlite3 "$dir/bwcfg.db.new" < "$schema"
  mv "$dir/bwcfg.db.new" "$dir/bwcfg.db"
fi

cat > "$dir/odbcinst.ini" <<INI
[SQLite3]
Description=SQLite3 ODBC Driver
Driver=$driver
INI

cat > "$dir/odbc.ini" <<INI
[bwdb_access]
Description=SCADA node configuration database
Driver=SQLite3
Database=$dir/bwcfg.db
Timeout=5000
INI

# HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{969A221C-...}\InstallLocation (Mono keeps key paths in lower case)
mkdir -p "$dir/node"
cp "$here/download" "$here/datacore" "$dir/node/"
key="$dir/registry/LocalMachine/software/microsoft/windows/currentversion/uninstall/{969a221c-1fed-4718-b728-fb249144d25d}"
mkdir -p "$key"
cat > "$key/values.xml" <<XML
<values>
<value name="InstallLocation"
type="string">$dir/node/</value>
</values>
XML

cat > "$dir/env" <<ENV
export ODBCSYSINI="$dir"
export ODBCINI="$dir/odbc.ini"
export MONO_REGISTRY_PATH="$dir/registry"
ENV
cat "$dir/env"
