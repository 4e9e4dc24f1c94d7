#!/usr/bin/env bash
# Builds the whole solution and runs every test: under an X display (the forms), with the pty shim
# (the serial ports are pseudo-terminals made by the Model 240 stand-in). Needs root: the main-window
# tests put the stand-in on /dev/ttyUSB241 and up, where the port list looks.
set -euo pipefail
cd "$(dirname "${BASH_SOURCE[0]}")"
dotnet build BelroVik.slnx -nologo -v q
gcc -shared -fPIC -o stubs/Model240/ptyshim.so stubs/Model240/ptyshim.c -ldl
# the main window's tests in a run of their own, the rest in another; a run that hangs fails
for tests in "FullyQualifiedName~MainFormTests" "FullyQualifiedName!~MainFormTests"; do
    timeout 900 xvfb-run -a env LD_PRELOAD="$PWD/stubs/Model240/ptyshim.so" \
        dotnet test tests/BelroVik.Tests/BelroVik.Tests.csproj --no-build --filter "$tests"
done
