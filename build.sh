#!/usr/bin/env bash
# Builds the program, the stand-ins (with the board stand-in and its pty shim) and the tests.
set -e
cd "$(dirname "$0")"
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
dotnet build -nologo -v q tests/Tests.csproj
dotnet build -nologo -v q stubs/BoardStandIn/BoardStandIn.csproj
