#!/bin/bash
# Starts the SecrecyKeeper web console on this machine: the stand-ins in stubs/, the Mono FastCGI
# server with the site and nginx in front of it, all on 127.0.0.1. Ctrl-C (or SIGTERM) stops them all.
# Settings (environment): SK_HTTP_PORT (8080), SK_FCGI_PORT (9000), SK_SQL_PORT (14330), SK_RUN (./run),
# SK_DIRECTORY (the directory data file), SK_COMPUTERS (the managed computers' folder).
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
HTTP_PORT="${SK_HTTP_PORT:-8080}"
FCGI_PORT="${SK_FCGI_PORT:-9000}"
SQL_PORT="${SK_SQL_PORT:-14330}"
RUN="${SK_RUN:-$ROOT/run}"
# the directory (Active Directory stand-in's data file)
export SK_DIRECTORY="${SK_DIRECTORY:-$ROOT/stubs/System.DirectoryServices/directory.ldif}"

[ -f "$ROOT/site/bin/SecrecyKeeper.dll" ] || dotnet build "$ROOT/SecrecyKeeper.csproj" -nologo -v q >&2
[ -f "$ROOT/stubs/bin/sqlserver/SqlServerStandIn.dll" ] || dotnet build "$ROOT/stubs/sqlserver" -nologo -v q -o "$ROOT/stubs/bin/sqlserver" >&2

rm -rf "$RUN"; mkdir -p "$RUN/tmp"
cp -r "$ROOT/site" "$RUN/site"
# the managed computers (stand-ins of WMI and the agents): a fresh copy of the seed computers
if [ -z "$SK_COMPUTERS" ]; then
    export SK_COMPUTERS="$RUN/computers"
    cp -r "$ROOT/stubs/computers" "$SK_COMPUTERS"
fi
sed -i "s/127\.0\.0\.1,[0-9]*;/127.0.0.1,$SQL_PORT;/" "$RUN/site/Web.config"

trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM

# the database: SQL Server stand-in on a fresh database made from the schema script
dotnet "$ROOT/stubs/bin/sqlserver/SqlServerStandIn.dll" --port "$SQL_PORT" --db "$RUN/sk.db" \
    --schema "$RUN/site/App_Data/schema.sql" > "$RUN/sqlserver.log" 2>&1 &
until grep -q listening "$RUN/sqlserver.log"; do
    kill -0 $! 2>/dev/null || { cat "$RUN/sqlserver.log" >&2; exit 1; }
    sleep 0.2
done

# the host: in the computers' folder, where \\COMPUTER\c$\FILE names a file (the agent installer and its log),
# with the stand-in of the native SkInterop.dll (libSkInterop.so) on the library path
(cd "$SK_COMPUTERS" && LD_LIBRARY_PATH="$RUN/site/bin" exec fastcgi-mono-server4 /applications=/:"$RUN/site" \
    /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN/mono.log" 2>&1) &

USER_LINE=""; [ "$(id -u)" = 0 ] && USER_LINE="user root;"
cat > "$RUN/nginx.conf" <<CONF
$USER_LINE
worker_processes 1;
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
    access_log off;
    client_body_temp_path $RUN/tmp/body;
    fastcgi_temp_path $RUN/tmp/fastcgi;
    proxy_temp_path $RUN/tmp/proxy;
    uwsgi_temp_path $RUN/tmp/uwsgi;
    scgi_temp_path $RUN/tmp/scgi;
    include /etc/nginx/mime.types;
    server {
        listen 127.0.0.1:$HTTP_PORT;
        root $RUN/site;
        index Default.aspx;
        location / {
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
        }
    }
}
CONF
nginx -c "$RUN/nginx.conf" -p "$RUN" &

for i in $(seq 1 100); do
    curl -s -o /dev/null "http://127.0.0.1:$HTTP_PORT/StyleSheet.css" && break
    sleep 0.3
done
echo "SecrecyKeeper console: http://127.0.0.1:$HTTP_PORT/Default.aspx"
wait
