#!/usr/bin/env bash
# Builds the native stand-ins, then restores, builds and runs every test under a virtual display.
# The serial tests need the modem-line ioctl stand-in preloaded into the test host (see README).
set -euo pipefail
cd "$(dirname "$0")"
make -s -C stubs
LD_PRELOAD="$PWD/stubs/bin/libptyioctl.so" xvfb-run -a dotnet test Obmemex.slnx "$@"
