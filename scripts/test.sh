#!/usr/bin/env bash
# Installs what the tests need, starts both servers, builds and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/serwery.sh
xvfb-run -a dotnet test tests/ImportExportXML.Tests.csproj --blame-hang-timeout 60s --blame-hang-dump-type none
