#!/usr/bin/env bash
# Sets up and starts the contatos page on this machine:
#   bash run.sh start   installs what is missing, starts PostgreSQL, creates the database afresh
#                       from db/schema.sql, builds, serves web/ through fastcgi-mono-server4
#                       behind nginx on 127.0.0.1:$PORT (default 8080) and prints the form's address
#   bash run.sh test    the same, then runs the tests against the running program
set -euo pipefail
cd "$(dirname "$0")"
export PORT=${PORT:-8080} FCGI_PORT=${FCGI_PORT:-9000}
run=$PWD/.run
mkdir -p "$run"

missing=""
for package in mono-devel mono-fastcgi-server4 nginx postgresql; do
   dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
   apt-get update -q
   DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi

# A server that was killed leaves its socket's lock file, which stops the next start once its pid is reused.
pg_lsclusters -h | while read -r version cluster port status _; do
   [ "$status" = down ] || continue
   rm -f "/var/run/postgresql/.s.PGSQL.$port.lock"
   pg_ctlcluster "$version" "$cluster" start
done
for _ in $(seq 60); do pg_isready -q -h 127.0.0.1 && break; sleep 1; done
pg_isready -h 127.0.0.1

# Stop a running copy before its database is dropped.
pkill -f "fastcgi-mono-server4.*socket=tcp:127.0.0.1:$FCGI_PORT" || true
pkill -f "master process nginx -p .*/\.run -c" || true

su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
DROP DATABASE IF EXISTS contatos WITH (FORCE);
DO $$ BEGIN
   IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'contatos') THEN
      CREATE ROLE contatos LOGIN PASSWORD 'contatos';
   END IF;
END $$;
CREATE DATABASE contatos OWNER contatos;
SQL
PGPASSWORD=contatos psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U contatos -d contatos -f db/schema.sql

dotnet build contatos.csproj -nologo -v q

setsid fastcgi-mono-server4 /applications=/:"$PWD/web" /socket=tcp:127.0.0.1:"$FCGI_PORT" >"$run/server.log" 2>&1 < /dev/null &
cat >"$run/nginx.conf" <<CONF
user root;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { }
http {
   access_log off;
   client_body_temp_path $run/body;
   server {
      listen 127.0.0.1:$PORT;
      root $PWD/web;
      location / {
         include /etc/nginx/fastcgi_params;
         fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
         fastcgi_param PATH_INFO "";
         fastcgi_pass 127.0.0.1:$FCGI_PORT;
      }
   }
}
CONF
nginx -p "$run" -c "$run/nginx.conf"

url="http://127.0.0.1:$PORT/contatos.aspx?INS,"
for _ in $(seq 120); do
   curl -sf -m 10 -o /dev/null "$url" && break
   sleep 1
done
curl -sf -o /dev/null "$url"
echo "contatos: $url"

if [ "${1:-start}" = test ]; then
   dotnet test tests/contatos.tests.csproj -nologo
fi
