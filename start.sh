#!/usr/bin/env bash
# Builds the program, starts the product server stand-in on 127.0.0.1:8765 (the address in
# src/App.config) and then the program under Xvfb; the stand-in stops when the program ends.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/BraneVex.csproj
dotnet build stubs/ProductServer/ProductServer.csproj
mono stubs/ProductServer/bin/Debug/net48/ProductServer.exe 8765 "${NEWEST_VERSION:-1.0.0}" &
server=$!
trap 'kill $server' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/8765) 2>/dev/null; do sleep 0.5; done
xvfb-run -a mono src/bin/Debug/net48/BraneVex.exe
