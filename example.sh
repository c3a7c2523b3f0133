#!/usr/bin/env bash
# Builds and runs the example under the 32-bit Mono with the stand-ins beside it.
# Usage: ./example.sh SETTINGS_FILE KEY
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
"$root/mono32.sh"
build=$(dotnet build "$root/example/Example.csproj" -c Release -nologo -v quiet) || { echo "$build"; exit 1; }
out="$root/example/bin/Release/net48"
"$root/stubs/build.sh" "$out"
"$root/mono32.sh" "$out/Example.exe" "$@"
