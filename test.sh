#!/usr/bin/env bash
# Installs, builds, starts MariaDB and the site, runs the tests and stops what it started.
set -euo pipefail
source "$(dirname "$0")/site.sh"
install_packages
build_site
start_db
trap stop_all EXIT
start_site
dotnet test "$ROOT/tests/Raltabex.Tests.csproj" -nologo
