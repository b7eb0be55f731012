# Shared by start.sh and test.sh: installs what is missing from Debian's packages, builds,
# starts MariaDB (loading the schema when the database is new) and serves the site on
# http://127.0.0.1:8080/ through nginx and fastcgi-mono-server4.
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
WEB=$ROOT/Raltabex.Web/src
RUN=$ROOT/.run
FCGI_PORT=9123
# the code joins paths with backslashes (uploads, deletes): Mono maps them for the site and the tests
export MONO_IOMAP=all
STARTED_DB=

install_packages() {
  local need=() p
  for p in curl mono-devel mono-fastcgi-server4 nginx-light mariadb-server libgdiplus fonts-dejavu-core; do
    dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
  done
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
  fi
}

build_site() {
  dotnet build "$ROOT/Raltabex.Web/Raltabex.Web.csproj" -nologo -v q -clp:NoSummary
}

start_db() {
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  if ! mysqladmin -uroot ping >/dev/null 2>&1; then
    mysqld_safe --user=mysql >/dev/null 2>&1 &
    STARTED_DB=1
    for _ in $(seq 60); do mysqladmin -uroot ping >/dev/null 2>&1 && break; sleep 1; done
  fi
  if ! mysql -uroot -e 'USE raltabex' 2>/dev/null; then
    mysql -uroot -e "CREATE DATABASE raltabex CHARACTER SET utf8mb4;
      CREATE USER IF NOT EXISTS 'raltabex'@'localhost' IDENTIFIED BY 'raltabex';
      CREATE USER IF NOT EXISTS 'raltabex'@'127.0.0.1' IDENTIFIED BY 'raltabex';
      GRANT ALL ON raltabex.* TO 'raltabex'@'localhost';
      GRANT ALL ON raltabex.* TO 'raltabex'@'127.0.0.1';"
    mysql -uroot raltabex < "$ROOT/Raltabex.Web/sql/raltabex.sql"
  fi
}

start_site() {
  mkdir -p "$RUN/tmp"
  cat > "$RUN/nginx.conf" <<EOF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN/tmp;
  fastcgi_temp_path $RUN/tmp;
  client_max_body_size 20m;
  server {
    listen 127.0.0.1:8080;
    root $WEB;
    rewrite ^/\$ /Default.aspx last;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
EOF
  fastcgi-mono-server4 /applications=/:"$WEB"/ /socket=tcp:127.0.0.1:$FCGI_PORT >"$RUN/fastcgi.log" 2>&1 &
  echo $! > "$RUN/fastcgi.pid"
  nginx -c "$RUN/nginx.conf"
  for _ in $(seq 120); do
    curl -sf -o /dev/null http://127.0.0.1:8080/MainPage.aspx && return 0
    sleep 1
  done
  echo "the site did not answer; see $RUN/fastcgi.log" >&2
  return 1
}

stop_all() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null
  [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null
  rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
  if [ -n "$STARTED_DB" ]; then mysqladmin -uroot shutdown 2>/dev/null; fi
  return 0
}

# Everything up to a serving site; what was started is stopped when the calling script exits.
start_all() {
  install_packages
  build_site
  start_db
  trap stop_all EXIT
  start_site
}
