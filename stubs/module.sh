#!/bin/sh
# Starts the module stand-in (stubs/Module.cs) behind a pseudo-terminal at PORT (default /dev/ttyUSB0),
# after building it and stubs/ptyioctl.so, the library that mono needs preloaded to open that port.
# "module.sh --build" only builds them.
set -e
STUBS=$(cd "$(dirname "$0")" && pwd)
[ "$STUBS/ptyioctl.so" -nt "$STUBS/ptyioctl.c" ] || gcc -shared -fPIC -o "$STUBS/ptyioctl.so" "$STUBS/ptyioctl.c" -ldl
[ "$STUBS/Module.exe" -nt "$STUBS/Module.cs" ] || mcs -out:"$STUBS/Module.exe" "$STUBS/Module.cs"
[ "$1" = --build ] && exit 0
exec socat PTY,link="${1:-/dev/ttyUSB0}",raw,echo=0 EXEC:"mono $STUBS/Module.exe"
