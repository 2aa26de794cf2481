#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, libgdiplus, SQLite, iproute2 for the LAN test's namespace), builds the solution and runs every test
# project under Mono, with an X display for the WinForms tests.
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v mono-service >/dev/null || need+=(mono-complete)
command -v Xvfb >/dev/null || need+=(xvfb xauth)
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/x86_64-linux-gnu/libgdiplus.so.0 ] || [ -e /usr/lib/aarch64-linux-gnu/libgdiplus.so.0 ] || need+=(libgdiplus)
ls /usr/lib/*/libsqlite3.so.0 >/dev/null 2>&1 || need+=(libsqlite3-0)
command -v ip >/dev/null || need+=(iproute2)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb 2>/dev/null || true' EXIT
  export DISPLAY=:99
fi
dotnet build SYSAFEN.sln -nologo -v q
set +e
dotnet test SYSAFEN.sln --no-build -nologo 2>&1 | tee /tmp/sysafen-test.out
rc=${PIPESTATUS[0]}
set -e
awk '/Passed!|Failed!/ { for (i = 1; i <= NF; i++) { if ($i == "Passed:") p += $(i+1); if ($i == "Failed:") f += $(i+1) } }
     END { printf "%d passed, %d failed\n", p, f }' /tmp/sysafen-test.out
exit $rc
