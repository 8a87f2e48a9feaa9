#!/usr/bin/env bash
# ./run.sh start: installs what is missing, builds, brings PostgreSQL, fastcgi-mono-server4 and nginx up and prints the URL.
# ./run.sh test:  the same, then runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd) PORT=${PORT:-8080} FCGI_PORT=${FCGI_PORT:-9123} RUN=/tmp/wwfacturaelectronicapendientes
if ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null || ! command -v pg_ctlcluster >/dev/null; then
   apt-get update
   DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel mono-fastcgi-server4 nginx-light postgresql
fi
dotnet build -nologo -v q
pg_ctlcluster 15 main start 2>/dev/null || true
until pg_isready -q -h localhost; do sleep 1; done
if ! su postgres -c "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='cfe'\"" | grep -q 1; then
   su postgres -c "psql -qc \"CREATE ROLE cfe LOGIN PASSWORD 'cfe'\"" || true
   su postgres -c "createdb -O cfe cfe"
   PGPASSWORD=cfe psql -q -h localhost -U cfe cfe -f db/schema.sql
fi
mkdir -p $RUN
[ -f $RUN/nginx.pid ] && kill "$(cat $RUN/nginx.pid)" 2>/dev/null || true
pkill -f "fastcgi-mono-server4.exe /applications=/:$ROOT/ " || true
sleep 1
cat > $RUN/nginx.conf <<CONF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
   include /etc/nginx/mime.types;
   access_log off;
   client_body_temp_path $RUN/body;
   fastcgi_temp_path $RUN/fastcgi;
   server {
      listen 127.0.0.1:$PORT;
      root $ROOT;
      location = /gxgral.js { alias $ROOT/stubs/gxgral.js; }
      location ~ ^/(Resources|PublicTempStorage)/ { }
      location / {
         fastcgi_pass 127.0.0.1:$FCGI_PORT;
         include /etc/nginx/fastcgi_params;
         fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
         fastcgi_param PATH_INFO "";
      }
   }
}
CONF
nohup fastcgi-mono-server4 /applications=/:$ROOT/ /socket=tcp:127.0.0.1:$FCGI_PORT > $RUN/fastcgi.log 2>&1 &
nginx -c $RUN/nginx.conf
URL=http://127.0.0.1:$PORT
for i in $(seq 60); do python3 -c "import urllib.request; urllib.request.urlopen('$URL/login.aspx?Session=', timeout=60)" 2>/dev/null && break; sleep 1; done
echo "Site: $URL/wwfacturaelectronicapendientes.aspx (sign in: $URL/login.aspx?EmpresaId=1&RolId=1)"
if [ "${1:-start}" = test ]; then
   PANEL_URL=$URL python3 tests/test_panel.py
fi
