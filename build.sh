#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests into bin/.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
# The update server stand-in's TLS certificate for www.vendor.example, made once.
if [ ! -f bin/UpdateServer.pfx ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=www.vendor.example \
        -addext subjectAltName=DNS:www.vendor.example -keyout bin/UpdateServer.key -out bin/UpdateServer.crt 2>/dev/null
    openssl pkcs12 -export -in bin/UpdateServer.crt -inkey bin/UpdateServer.key -out bin/UpdateServer.pfx \
        -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
fi
gcc -shared -fPIC -O2 -o bin/libwin32stub.so stubs/native/win32stub.c
for p in stubs/server/server.csproj stubs/UpdateServer/UpdateServer.csproj tests/Tests.csproj; do
    dotnet build -nologo -v q "$p"
done
