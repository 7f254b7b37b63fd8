#!/usr/bin/env bash
# Builds ObriTix, makes sure its database is up (db/setup.sh) and starts it under Mono in the Greek culture.
set -euo pipefail
cd "$(dirname "$0")"
db/setup.sh
dotnet build src/ObriTix.csproj -nologo -v q
cd src/bin/Debug/net48
LANG=el_GR.UTF-8 MONO_IOMAP=all exec mono ObriTix.exe "$@"
