#!/usr/bin/env bash
# Builds the site and serves it on 127.0.0.1:$PORT (8080 unless set): fastcgi-mono-server4 for the
# site folder behind nginx. Stopping this script stops both.
set -e
cd "$(dirname "$0")"
port=${PORT:-8080}
fcgi=$((port + 1))
site=$PWD/src/Produkty
run=$(mktemp -d)

dotnet build src/Produkty/Produkty.csproj
sed -e "s#@SITE@#$site#; s#@PORT@#$port#; s#@FCGI@#$fcgi#; s#@RUN@#$run#" nginx.conf > "$run/nginx.conf"

fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fcgi &
pids=$!
nginx -c "$run/nginx.conf" -g 'daemon off;' &
pids="$pids $!"
trap 'kill $pids 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit' INT TERM
echo "Produkty: http://127.0.0.1:$port/"
wait
