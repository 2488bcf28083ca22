#!/usr/bin/env bash
# Restores, builds and runs every test under a virtual display.
set -euo pipefail
cd "$(dirname "$0")"
xvfb-run -a dotnet test Obmemex.slnx "$@"
