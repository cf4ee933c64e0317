#!/usr/bin/env bash
# The one test command: installs what is missing, builds, starts the stand-ins and runs all tests
# under Xvfb with their own HOME (Mono keeps the registry there). Last line: "N passed, N failed".
set -u
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="mono-devel"
[ -f /usr/lib/mono/4.5/System.Windows.Forms.dll ] || need="$need libmono-system-windows-forms4.0-cil"
command -v Xvfb >/dev/null || need="$need xvfb"
command -v xauth >/dev/null || need="$need xauth"
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null || exit 1
fi
dotnet build tests/LanveRia.Tests.csproj -nologo -v q >/tmp/lanveria_build.log 2>&1 || { cat /tmp/lanveria_build.log; exit 1; }
runner="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: *//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"

work=$(mktemp -d)
n=90
while [ -e "/tmp/.X$n-lock" ]; do n=$((n + 1)); done
display=":$n"
stub=""
Xvfb "$display" -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 & xvfb=$!
trap 'kill $xvfb $stub 2>/dev/null; rm -rf "$work"' EXIT
sleep 1

# The service stand-in works on a copy of its data, so that tests may change records.
port=$((20000 + RANDOM % 20000))
mkdir -p "$work/home" "$work/data"
cp -r stubs/velvevia_data.json stubs/_kfeviewer "$work/data/"
python3 stubs/velvevia_service.py "$port" "$work/data" & stub=$!
for i in $(seq 50); do
  python3 -c "import socket; socket.create_connection(('127.0.0.1', $port))" 2>/dev/null && break
  sleep 0.1
done

TMPDIR="$work" LANVERIA_PORT=$port LANVERIA_DATA="$work/data" HOME="$work/home" DISPLAY="$display" LANG=de_DE.UTF-8 MONO_IOMAP=all PATH="$PWD/stubs:$PATH" \
  mono "$runner" tests/bin/LanveRia.Tests.dll -noshadow -parallel none -xml "$work/result.xml" 2>&1 | tail -n 40
python3 - "$work/result.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    tests = ET.parse(sys.argv[1]).getroot().iter("test")
    results = [t.get("result") for t in tests]
except Exception:
    results = ["Fail"]
passed, failed = results.count("Pass"), len(results) - results.count("Pass")
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
