#!/bin/sh
# Installs what the build and the tests need beside the .NET SDK: Mono (runs the net48
# programs and tests), WinForms for Mono, Xvfb, socat (pty links to the device stand-in), libgdiplus.
set -e
SUDO=""
[ "$(id -u)" -ne 0 ] && SUDO=sudo
$SUDO apt-get update
DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y --no-install-recommends \
    mono-devel libmono-system-windows-forms4.0-cil xvfb xauth socat libgdiplus
