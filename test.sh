#!/usr/bin/env bash
# Installs, builds, starts MariaDB and the site, runs the tests and stops what it started.
set -euo pipefail
source "$(dirname "$0")/site.sh"
start_all
dotnet test "$ROOT/tests/Raltabex.Tests.csproj" -nologo
