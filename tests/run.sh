#!/usr/bin/env bash
# Builds everything, then runs the tests under Mono; the views need a display (xvfb-run).
set -e
cd "$(dirname "$0")/.."
bash build.sh
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# The window's session goes to a settings folder of the run's own, not the user's
XDG_DATA_HOME=$(mktemp -d) LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" MONO_IOMAP=all timeout 1200 \
  mono "$runner" tests/bin/Debug/net48/Tests.dll -parallel none -noshadow
