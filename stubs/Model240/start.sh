#!/usr/bin/env bash
# Starts the Model 240 stand-in (Model240Standin.cs) as a serial port, and builds the pty shim:
#   stubs/Model240/start.sh [PORT] [--model M] [--readings FILE] [--flash FILE] [--bootloader]
set -e
here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
port=${1:-/dev/ttyUSB240}
shift || true
exe=$here/bin/Debug/net48/Model240Standin.exe
[ -f "$exe" ] || dotnet build "$here/Model240Standin.csproj" -nologo -v q >/dev/null
[ -f "$here/ptyshim.so" ] || gcc -shared -fPIC -o "$here/ptyshim.so" "$here/ptyshim.c" -ldl
exec socat PTY,link="$port",raw,echo=0 EXEC:"mono $exe $*"
