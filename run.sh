#!/usr/bin/env bash
# Starts PostgreSQL, builds the site and serves it at http://localhost:8080/
# (fastcgi-mono-server4 behind nginx). `./run.sh stop` stops what it started.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p .run

if [ "${1:-}" = stop ]; then
    [ -e .run/nginx.pid ] && nginx -p "$PWD/" -c nginx.conf -s quit
    [ -e .run/fastcgi.pid ] && kill "$(cat .run/fastcgi.pid)" && rm .run/fastcgi.pid
    [ -e .run/postgres ] && pg_ctlcluster $(cat .run/postgres) stop && rm .run/postgres
    exit 0
fi

read -r version cluster status <<< "$(pg_lsclusters -h | awk 'NR == 1 { print $1, $2, $4 }')"
if [ "$status" != online ]; then
    pg_ctlcluster "$version" "$cluster" start
    echo "$version $cluster" > .run/postgres
fi
runuser -u postgres -- psql -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'mvcapp'" | grep -q 1 ||
    runuser -u postgres -- psql -c "CREATE ROLE mvcapp LOGIN CREATEDB PASSWORD 'mvcapp'"

dotnet build src/MvcApplication2 -nologo -v quiet

fastcgi-mono-server4 /applications=/:src/MvcApplication2 /socket=tcp:127.0.0.1:9000 > .run/fastcgi.log 2>&1 &
echo $! > .run/fastcgi.pid
nginx -p "$PWD/" -c nginx.conf

# The first request compiles Global.asax and creates the schema: wait until the site answers.
for _ in $(seq 120); do
    if curl -sf -o /dev/null "http://localhost:8080/Device/getdbcontact?i=0"; then
        echo "serving http://localhost:8080/"
        exit 0
    fi
    sleep 1
done
echo "the site did not answer; see .run/fastcgi.log" >&2
exit 1
