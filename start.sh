#!/usr/bin/env bash
# Starts FennoTra: the database (created when missing), the build, then FennoTra.exe under Mono.
set -e
cd "$(dirname "$0")"
bash db/setup.sh
dotnet build src/FennoTra.csproj -nologo -v q
cd src/bin/Debug/net48
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then exec mono FennoTra.exe "$@"; else exec xvfb-run -a mono FennoTra.exe "$@"; fi
