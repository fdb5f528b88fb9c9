#!/bin/sh
# Starts 004 WirelEx Fire against a device stand-in: builds what is missing, starts the stand-in
# on a pty link, then the program with that port and a project file (default: the example).
# Without a display it runs under Xvfb. Usage: ./start-wirelex.sh [PROJECT.xml] [/lang=xx]
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
EXE=GalraDor.WirelEx_Fire/bin/Debug/net48/GalraDor.WirelEx_Fire.exe
[ -f "$EXE" ] || dotnet build Embedded.sln >/dev/null
mkdir -p stubs/ptyshim/bin
[ -f stubs/ptyshim/bin/ptyshim.so ] || gcc -shared -fPIC -o stubs/ptyshim/bin/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
PORT=$(stubs/SagittariusDevice/start-device.sh /tmp/wirelex-device)
export LD_PRELOAD="$ROOT/stubs/ptyshim/bin/ptyshim.so" MONO_IOMAP=all
# The stand-in becomes the translator of a dynamic system (RF address E0 01) with a power-on and
# a fire alarm of child device 1 of expander 1 in its event log: Connection > Connect shows them.
DEVICE=stubs/SagittariusDevice/bin/Debug/net48/SagittariusDevice.exe
mono $DEVICE write "$PORT" 7403 E001
mono $DEVICE push "$PORT" 0500000000000000 0101010100000000
# Link values for the Links tab: link grades of expanders 1 and 2 (RAM 0x70), child 1's connection
# counter (0xA0), noise and received packets (0xC8), child 1's link level (0xE0), and the parents of
# the network devices (0x100: the expanders hang from the translator, the router from expander 1).
mono $DEVICE ram "$PORT" 70 24
mono $DEVICE ram "$PORT" A0 03
mono $DEVICE ram "$PORT" C8 1E0A
mono $DEVICE ram "$PORT" E0 14
mono $DEVICE ram "$PORT" 100 0000000000000000000000000000000001
PROJECT=${1:-GalraDor.WirelEx_Fire/example-project.xml}
[ $# -gt 0 ] && shift
if [ -n "$DISPLAY" ]; then
    mono "$EXE" /port="$PORT" "$PROJECT" "$@"
else
    xvfb-run -a mono "$EXE" /port="$PORT" "$PROJECT" "$@"
fi
pkill -f "socat pty,link=$PORT" || true
