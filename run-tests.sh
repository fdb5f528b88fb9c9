#!/bin/sh
# Builds the solution and the pty shim, then runs every test under Xvfb with the shim preloaded.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
dotnet build Embedded.sln
mkdir -p stubs/ptyshim/bin
gcc -shared -fPIC -o stubs/ptyshim/bin/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
RUNNER=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export LD_PRELOAD="$ROOT/stubs/ptyshim/bin/ptyshim.so"
export MONO_IOMAP=all
xvfb-run -a mono "$RUNNER" tests/Embedded.Tests/bin/Debug/net48/Embedded.Tests.dll -parallel none "$@"
