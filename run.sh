#!/bin/bash
# ./run.sh test  : install what is missing, build, start MariaDB, the SQL Server stand-in, the site and nginx,
#                  run the tests, stop what it started.
# ./run.sh start : the same up to a running site at http://127.0.0.1:8080/, until Ctrl-C.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run                      # run-time files: pids, logs, nginx config, database, mail pickup folder
HTTP_PORT=8080 FCGI_PORT=9000 TDS_PORT=1433 DB_PORT=3307
MODE=${1:-start}
mkdir -p "$RUN/logs" "$RUN/mail" "$RUN/nginx"

need=()
for p in mono-devel mono-fastcgi-server4 nginx-light libgdiplus mariadb-server; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi

dotnet build src/House.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q -o "$RUN/sqlserver"

pids=()
stop() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
  for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done
  wait 2>/dev/null || true
}
trap stop EXIT

# MariaDB, data under .run
DB="mariadb --no-defaults -S $RUN/mysql.sock -uroot --default-character-set=utf8mb4"
if [ ! -d "$RUN/mysql/mysql" ]; then
  mariadb-install-db --no-defaults --datadir="$RUN/mysql" --user=root --auth-root-authentication-method=normal >"$RUN/logs/mariadb-install.log"
fi
mariadbd --no-defaults --datadir="$RUN/mysql" --socket="$RUN/mysql.sock" --port=$DB_PORT --bind-address=127.0.0.1 \
  --user=root --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --log-error="$RUN/logs/mariadb.err" &
pids+=($!)
for i in $(seq 60); do $DB -e 'select 1' >/dev/null 2>&1 && break; sleep 0.5; done
if [ "$MODE" = test ] || ! $DB -e 'use house' 2>/dev/null; then
  $DB -e "DROP DATABASE IF EXISTS house; CREATE DATABASE house CHARACTER SET utf8mb4;
          CREATE USER IF NOT EXISTS house@'127.0.0.1' IDENTIFIED BY 'house'; GRANT ALL ON house.* TO house@'127.0.0.1';"
  for f in db/*.sql; do $DB house < "$f"; done
fi

# the SQL Server stand-in
dotnet "$RUN/sqlserver/SqlServer.dll" $TDS_PORT \
  "Server=127.0.0.1;Port=$DB_PORT;User ID=house;Password=house;Database=house;CharacterSet=utf8mb4" >"$RUN/logs/sqlserver.log" 2>&1 &
pids+=($!)

# the site under Mono's FastCGI server, behind nginx
(cd "$RUN" && MONO_IOMAP=all exec fastcgi-mono-server4 /applications=/:"$ROOT/web/" /socket=tcp:127.0.0.1:$FCGI_PORT \
  /logfile="$RUN/logs/fastcgi.log" >"$RUN/logs/fastcgi.out" 2>&1) &
pids+=($!)
cat >"$RUN/nginx/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/logs/nginx.err;
events {}
http {
  access_log $RUN/logs/access.log;
  client_body_temp_path $RUN/nginx/body; fastcgi_temp_path $RUN/nginx/fastcgi;
  proxy_temp_path $RUN/nginx/proxy; uwsgi_temp_path $RUN/nginx/uwsgi; scgi_temp_path $RUN/nginx/scgi;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:$HTTP_PORT;
    root $ROOT/web;
    location = / { rewrite ^ /Default.aspx last; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
nginx -c "$RUN/nginx/nginx.conf" -p "$RUN/nginx"
for i in $(seq 120); do curl -sf -o /dev/null "http://127.0.0.1:$HTTP_PORT/Register.aspx" && break; sleep 1; done

if [ "$MODE" = test ]; then
  SITE_URL="http://127.0.0.1:$HTTP_PORT" MAIL_DIR="$RUN/mail" WEB_DIR="$ROOT/web" dotnet test tests/House.Tests.csproj -nologo
else
  echo "The site runs at http://127.0.0.1:$HTTP_PORT/ (Ctrl-C stops it)"
  wait
fi
