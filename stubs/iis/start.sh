#!/usr/bin/env bash
# Stands in for IIS hosting the web app WebAccessCNC: lays down the SCADA node stand-in (stubs/scada-node),
# writes the Autofac choice, then runs mono-fastcgi-server4 (with the node's ODBC and registry environment) behind
# nginx on 127.0.0.1:<port> until stopped (Ctrl-C or SIGTERM stops both).
# Usage: stubs/iis/start.sh [melratix|lnc] [port] [run dir]     (defaults: melratix 8080 /tmp/webaccesscnc-<port>)
# The node goes to <run dir>/scada-node, or to the folder SCADA_NODE names (an existing bwcfg.db there is kept).
set -euo pipefail
export PATH="$PATH:/usr/sbin"   # nginx
here="$(cd "$(dirname "$0")" && pwd)"
repo="$(cd "$here/../.." && pwd)"
site="$repo/WebAccessCNC"
autofac="${1:-melratix}"
port="${2:-8080}"
fcgi_port=$((port + 1))
run="${3:-/tmp/webaccesscnc-$port}"

case "$autofac" in melratix|lnc) ;; *) echo "usage: $0 [melratix|lnc] [port] [run dir]" >&2; exit 2 ;; esac
[ -f "$site/bin/WebAccessCNC.dll" ] || dotnet build "$site/WebAccessCNC.csproj"

mkdir -p "$run/tmp" "$site/App_Data"
run="$(cd "$run" && pwd)"

# the SCADA node: configuration database (DSN bwdb_access), registry with the install location, the node's users
node="${SCADA_NODE:-$run/scada-node}"
bash "$repo/stubs/scada-node/setup.sh" "$node" > /dev/null
. "$node/env"
[ -f "$node/node/bwuser.ini" ] || printf '[users]\nadmin=\n' > "$node/node/bwuser.ini"

# appSettings "Autofac" (Web.config reads this file over its own default)
printf '<appSettings>\n  <add key="Autofac" value="%s" />\n</appSettings>\n' "$autofac" > "$site/App_Data/Autofac.config"

# ASP.NET shadow-copies the assemblies away from bin/: native libraries there (libscif.so) load through the loader path
export LD_LIBRARY_PATH="$site/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
# Mono's ASP.NET does not probe Web.config's bin/lib: the runtime finds those assemblies (NetMQ's System.Memory) on MONO_PATH
export MONO_PATH="$site/bin/lib${MONO_PATH:+:$MONO_PATH}"

user=""
[ "$(id -u)" = 0 ] && user="user root;"
sed -e "s|@RUN@|$run|g" -e "s|@PORT@|$port|g" -e "s|@FCGI_PORT@|$fcgi_port|g" -e "s|@SITE@|$site|g" -e "s|@USER@|$user|g" \
    "$here/nginx.conf" > "$run/nginx.conf"

pids=""
stop() { trap - EXIT INT TERM; [ -z "$pids" ] || kill $pids 2> /dev/null || true; wait 2> /dev/null || true; }
trap stop EXIT INT TERM

fastcgi-mono-server4 --applications="/:$site" --socket="tcp:127.0.0.1:$fcgi_port" --logfile="$run/fastcgi.log" \
    --loglevels=Standard < /dev/null > "$run/fastcgi.out" 2>&1 &
pids="$!"
nginx -p "$run" -c "$run/nginx.conf" -e "$run/nginx-error.log" < /dev/null &
pids="$pids $!"

echo "WebAccessCNC ($autofac): http://127.0.0.1:$port/menu/overview?proj=<project>&node=<node>&user=admin  (logs in $run)"
wait -n || true
