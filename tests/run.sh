#!/bin/bash
# Builds the solution and the serial stand-in's LD_PRELOAD library, then runs every test project
# under Xvfb: tests open pseudo-terminals as serial ports and answer the programs' message boxes.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Configurators.sln -nologo -v quiet
gcc -shared -fPIC -o stubs/pty/libptyioctl.so stubs/pty/ptyioctl.c -ldl
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
LD_PRELOAD="$PWD/stubs/pty/libptyioctl.so" xvfb-run -a mono "$runner" tests/*/bin/Debug/net48/*.Tests.dll "$@"
