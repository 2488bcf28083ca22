#!/usr/bin/env bash
# Starts the board and Bluetooth module stand-ins (stubs/), then the example program; the
# stand-ins stop when the example closes. Without a display, the example runs under xvfb-run.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build example/Obmemex.Example.csproj -nologo -v q
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
rm -f /tmp/obmemex-hc05-pc /tmp/obmemex-hc05-module
socat pty,raw,echo=0,link=/tmp/obmemex-hc05-pc pty,raw,echo=0,link=/tmp/obmemex-hc05-module & pids+=($!)
for i in $(seq 50); do [ -e /tmp/obmemex-hc05-module ] && break; sleep 0.1; done
python3 stubs/hc05/hc05.py /tmp/obmemex-hc05-module & pids+=($!)
python3 stubs/board/board.py 127.0.0.1 2000 & pids+=($!)
sleep 0.5
display=()
[ -n "${DISPLAY:-}" ] || display=(xvfb-run -a)
cd example/bin/Debug/net48
LD_PRELOAD="$OLDPWD/stubs/bin/libptyioctl.so" "${display[@]}" mono Obmemex.Example.exe
