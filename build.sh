#!/usr/bin/env bash
# Builds everything (Common.dll, Fentabex.exe, OutlookSync.dll, the stand-ins under stubs/ and the tests) into bin/.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Fentabex.slnx -nologo -v:q "$@"
