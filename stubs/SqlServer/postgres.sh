#!/bin/bash
# Starts or stops the PostgreSQL server that the stand-in SQL Server (stubs/SqlServer) hands its work to.
# usage: postgres.sh start|stop [DATADIR] [PORT]   (defaults: /tmp/loancenter-pg, 54329; socket in DATADIR/sock)
set -e
cmd=$1; dir=${2:-/tmp/loancenter-pg}; port=${3:-54329}
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
run() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
case "$cmd" in
  start)
    if [ ! -f "$dir/data/PG_VERSION" ]; then
      mkdir -p "$dir/data" "$dir/sock"; [ "$(id -u)" = 0 ] && chown -R postgres "$dir"
      run "$bin/initdb" -D "$dir/data" -A trust -U postgres -E UTF8 --locale=C.UTF-8 >/dev/null
    fi
    run "$bin/pg_ctl" -D "$dir/data" -l "$dir/log" -w start \
      -o "-p $port -k $dir/sock -c listen_addresses=127.0.0.1 -c fsync=off -c max_connections=200" >/dev/null
    ;;
  stop) run "$bin/pg_ctl" -D "$dir/data" -w -m fast stop >/dev/null || true ;;
  *) echo "usage: $0 start|stop [DATADIR] [PORT]"; exit 2 ;;
esac
