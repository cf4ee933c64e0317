#!/usr/bin/env bash
# The start command: builds if needed, starts the stand-ins from stubs/ (each stopped by its own
# PID when the program ends), puts stubs/ on PATH and runs LanveRia under Mono.
set -u
cd "$(dirname "$0")"
[ -f bin/LanveRia.exe ] || dotnet build LanveRia.csproj -nologo -v q || exit 1
port=${LANVERIA_PORT:-8570}
pids=""
trap 'for p in $pids; do kill $p 2>/dev/null; done' EXIT
if [ -f stubs/velvevia_service.py ]; then
  python3 stubs/velvevia_service.py "$port" & pids="$pids $!"
fi
cd bin && PATH="$OLDPWD/stubs:$PATH" LANG=de_DE.UTF-8 MONO_IOMAP=all mono LanveRia.exe
