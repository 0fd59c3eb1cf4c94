#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests into bin/.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -o bin/libwin32stub.so stubs/native/win32stub.c
for p in src/SecureDataEraser.csproj stubs/server/server.csproj stubs/UpdateServer/UpdateServer.csproj tests/Tests.csproj; do
    [ -f "$p" ] && dotnet build -nologo -v q "$p"
done
