#!/usr/bin/env bash
# Installs, builds, starts MariaDB and serves the site at http://127.0.0.1:8080/ until stopped.
set -euo pipefail
source "$(dirname "$0")/site.sh"
start_all
echo "Raltabex Web: http://127.0.0.1:8080/ (Ctrl+C stops)"
wait "$(cat "$RUN/fastcgi.pid")"
