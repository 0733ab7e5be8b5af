#!/usr/bin/env bash
# Builds and starts the site on http://127.0.0.1:$PORT/ (8080 by default): Apache with mod_mono serves
# a copy of the built site from $RUN_DIR. "./start.sh stop" stops it.
set -e
root=$(cd "$(dirname "$0")" && pwd)
export PORT=${PORT:-8080} RUN_DIR=${RUN_DIR:-/tmp/exchange-office}
export SITE_DIR=$RUN_DIR/site
if [ "$1" = stop ]; then
    [ -f "$RUN_DIR/apache.pid" ] && apache2 -f "$root/apache.conf" -k stop
    exit 0
fi
dotnet build "$root" -v q -nologo
rm -rf "$SITE_DIR" && mkdir -p "$SITE_DIR/bin"
cp "$root"/src/*.aspx "$root"/src/*.Master "$root"/src/Web.config "$root"/src/*.rpt "$SITE_DIR"
cp "$root"/src/bin/*.dll "$SITE_DIR/bin"
echo "EXCHANGE:site:site" > "$RUN_DIR/ntlm_user"
chown -R www-data: "$RUN_DIR" && chmod -R a+rX "$RUN_DIR"
apache2 -f "$root/apache.conf" -k start
echo "The site: http://127.0.0.1:$PORT/WebForm1.aspx"
