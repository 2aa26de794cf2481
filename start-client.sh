#!/usr/bin/env bash
# Starts the client (Avatar.exe) under Mono against the school server stand-in: builds the solution,
# writes config.ini beside the exe when there is none (the stand-in on 127.0.0.1:${PORT:-5080}, the
# data folder data/ beside the exe), runs in the Beijing time zone that the install requires, starts Xvfb when no display is set, and passes the arguments on.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build SYSAFEN.sln -nologo -v q >/dev/null
bin=SYSAFEN/bin/Debug
if [ ! -f "$bin/config.ini" ]; then
  printf '[CONNECTION]\nserviceAddress=http://127.0.0.1\nservicePost=%s\n[APPLICATION]\nlocation=%s/data\n' \
    "${PORT:-5080}" "$(pwd)/$bin" > "$bin/config.ini"
fi
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &
  export DISPLAY=:99
fi
cd "$bin"
TZ=${TZ:-Asia/Shanghai} MONO_IOMAP=all exec mono Avatar.exe "$@"
