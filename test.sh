#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono and Xvfb, with HOME in a temporary folder
# (the Mono registry lives there) and the stand-ins first on PATH.
set -eo pipefail
cd "$(dirname "$0")"
bash build.sh
export HOME=$(mktemp -d) PATH="$PWD/stubs:$PATH" MONO_IOMAP=all
xvfb-run -a mono bin/xunit.console.exe bin/Tests.dll -noshadow "$@"
