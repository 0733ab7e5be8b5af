#!/usr/bin/env bash
# Builds and starts the site on http://127.0.0.1:$PORT/ (8080 by default): first the SQL Server stand-in
# on $DB_FILE (data/ma5zen.db; DB_FRESH=1 starts on a new one), then Apache with mod_mono serving a copy
# of the built site from $RUN_DIR. "./start.sh stop" stops both.
set -e
root=$(cd "$(dirname "$0")" && pwd)
export PORT=${PORT:-8080} RUN_DIR=${RUN_DIR:-/tmp/exchange-office}
export SITE_DIR=$RUN_DIR/site
if [ "$1" = stop ]; then
    [ -f "$RUN_DIR/apache.pid" ] && apache2 -f "$root/apache.conf" -k stop || true
    pkill -f "mod-mono-server4.exe --filename $RUN_DIR/" || true  # it can outlive Apache
    [ -f "$RUN_DIR/sqlserver.pid" ] && kill "$(cat "$RUN_DIR/sqlserver.pid")" && rm "$RUN_DIR/sqlserver.pid" || true
    exit 0
fi
dotnet build "$root" -v q -nologo
rm -rf "$SITE_DIR" && mkdir -p "$SITE_DIR/bin"
cp "$root"/src/*.aspx "$root"/src/*.Master "$root"/src/Web.config "$root"/src/*.rpt "$SITE_DIR"
cp "$root"/src/bin/*.dll "$SITE_DIR/bin"
echo "EXCHANGE:site:site" > "$RUN_DIR/ntlm_user"
chown -R www-data: "$RUN_DIR" && chmod -R a+rX "$RUN_DIR"
DB_FILE=${DB_FILE:-$root/data/ma5zen.db}
mkdir -p "$(dirname "$DB_FILE")"
dotnet "$root/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" --db "$DB_FILE" --schema "$root/db/ma5zen.sql" \
    ${DB_FRESH:+--fresh} > "$RUN_DIR/sqlserver.log" 2>&1 &
echo $! > "$RUN_DIR/sqlserver.pid"
until grep -q Listening "$RUN_DIR/sqlserver.log"; do
    kill -0 "$(cat "$RUN_DIR/sqlserver.pid")" || { cat "$RUN_DIR/sqlserver.log"; exit 1; }
    sleep 0.2
done
apache2 -f "$root/apache.conf" -k start
echo "The site: http://127.0.0.1:$PORT/WebForm1.aspx"
