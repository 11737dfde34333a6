#!/usr/bin/env bash
# Starts Fentabex from the build output under Mono (on a new X display when none is set).
set -euo pipefail
cd "$(dirname "$0")/bin"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono Fentabex.exe "$@"; else exec xvfb-run -a mono Fentabex.exe "$@"; fi
