#!/usr/bin/env bash
# Starts the program: the services it needs on 127.0.0.1 (if not running), then JalveNor under Mono
# (under Xvfb when there is no display), in pt-BR.
set -eu
cd "$(dirname "$0")"
bash scripts/services.sh
[ -f src/bin/Debug/net48/JalveNor.exe ] || dotnet build src/JalveNor.csproj -v q -nologo
export LANG=pt_BR.UTF-8
cd src/bin/Debug/net48
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a -s "-screen 0 1280x800x24" mono JalveNor.exe; fi
exec mono JalveNor.exe
