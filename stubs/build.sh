#!/usr/bin/env bash
# Compiles the stand-ins for the 32-bit arch into one library and puts it into each folder
# given, under the name of each DLL it stands in for.
# Usage: stubs/build.sh FOLDER...
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
case "$(dpkg --print-architecture)" in
  amd64) cc=(gcc -m32) ;;
  arm64) cc=(arm-linux-gnueabihf-gcc) ;;
  *) echo "stubs/build.sh: no 32-bit compiler for $(dpkg --print-architecture)" >&2; exit 1 ;;
esac
lib=$(mktemp)
"${cc[@]}" -shared -fPIC -O2 -Wall -Werror -o "$lib" "$here"/*.c
for dir in "$@"; do
  mkdir -p "$dir"
  for dll in KERNEL32 ucrtbased MSVCP71 msvcrtd; do cp "$lib" "$dir/lib$dll.so"; done
done
rm -f "$lib"
