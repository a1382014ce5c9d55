#!/usr/bin/env bash
# Serves src/ at http://127.0.0.1:${PORT:-8080}/WebForm1.aspx: nginx in front of Mono's FastCGI
# ASP.NET server, which stand in for IIS. Stops both on Ctrl-C or SIGTERM.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FCGI_PORT=$((PORT + 10000))
dotnet build src --nologo -v q
run=$(mktemp -d)
sed "s|@PORT@|$PORT|; s|@FCGI_PORT@|$FCGI_PORT|; s|@ROOT@|$PWD/src|" nginx.conf > "$run/nginx.conf"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$FCGI_PORT &
fcgi=$!
nginx -p "$run" -c "$run/nginx.conf" -e stderr &
web=$!
trap 'kill $fcgi $web 2>/dev/null; wait; rm -rf "$run"; exit' INT TERM EXIT
echo "Serving http://127.0.0.1:$PORT/WebForm1.aspx"
wait
