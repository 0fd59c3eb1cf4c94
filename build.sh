#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests into bin/.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -o bin/libwin32stub.so stubs/native/win32stub.c
for p in stubs/server/server.csproj stubs/UpdateServer/UpdateServer.csproj tests/Tests.csproj; do
    dotnet build -nologo -v q "$p"
done
