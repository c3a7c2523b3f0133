#!/usr/bin/env bash
# Installs what is missing, builds the library, the stand-ins and the tests, and runs the
# tests under the 32-bit Mono. Exits non-zero when anything fails.
set -euo pipefail
cd "$(dirname "$0")"
./mono32.sh
dotnet build tests/DialogEditor.Tests.csproj -c Release -nologo -v quiet
out=tests/bin/Release/net48
stubs/build.sh "$out"
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
./mono32.sh "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  "$out/DialogEditor.Tests.dll" -noshadow
