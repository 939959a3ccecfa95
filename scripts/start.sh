#!/usr/bin/env bash
# Installs what the program needs, starts both servers, builds and starts the program
# (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")/.."
. scripts/serwery.sh
dotnet build -nologo -v q src/ImportExportXML.csproj
if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/net48/ImportExportXML.exe
else
    xvfb-run -a -s "-screen 0 1280x800x24" mono src/bin/Debug/net48/ImportExportXML.exe
fi
