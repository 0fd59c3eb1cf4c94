#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono and Xvfb, with HOME in a temporary folder
# (the Mono registry and the trusted certificates live there; the update server stand-in's is
# added) and the stand-ins first on PATH. A run that does not end fails after five minutes.
set -eo pipefail
cd "$(dirname "$0")"
bash build.sh
export HOME=$(mktemp -d) PATH="$PWD/stubs:$PATH" MONO_IOMAP=all
cert-sync --quiet --user bin/UpdateServer.crt
xvfb-run -a timeout -k 10 300 mono bin/xunit.console.exe bin/Tests.dll -noshadow "$@"
