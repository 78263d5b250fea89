#!/usr/bin/env bash
# Builds the program and its tests and runs every test, against the Samba test domain
# (tools/test-domain.sh), under Xvfb when there is no display. Run as root from anywhere.
# The tests get a HOME (where Mono keeps the registry, with the trial's count) and a TMPDIR of
# their own, removed afterwards.
set -euo pipefail
cd "$(dirname "$0")/.."
bash tools/test-domain.sh start
TEST_HOME=$(mktemp -d) XVFB=
trap '[ -z "$XVFB" ] || kill $XVFB 2>/dev/null; rm -rf "$TEST_HOME"' EXIT
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
  XVFB=$!
  export DISPLAY=:99
fi
export MONO_IOMAP=all
dotnet test tests/ActiveDirectoryExport.Tests.csproj -e HOME="$TEST_HOME" -e TMPDIR="$TEST_HOME" "$@"
