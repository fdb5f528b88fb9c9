#!/bin/sh
# Starts the Sagittarius unit stand-in behind a pty link and prints the link's path.
# Usage: stubs/SagittariusDevice/start-device.sh [PATH]   (default /tmp/sagittarius0)
# The stand-in runs in the background until the socat process is killed.
set -e
DIR=$(cd "$(dirname "$0")" && pwd)
LINK=${1:-/tmp/sagittarius0}
EXE="$DIR/bin/Debug/net48/SagittariusDevice.exe"
[ -f "$EXE" ] || dotnet build "$DIR/SagittariusDevice.csproj" >/dev/null
socat pty,link="$LINK",raw,echo=0 EXEC:"mono $EXE" </dev/null >/dev/null 2>&1 &
while [ ! -e "$LINK" ]; do sleep 0.1; done
echo "$LINK"
