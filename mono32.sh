#!/usr/bin/env bash
# Installs (once) and starts the 32-bit Mono that runs this library: i386 on amd64
# machines, armhf on arm64 machines, from Debian's packages.
# Usage: ./mono32.sh PROGRAM.exe [ARGS...]   (with no arguments it only installs)
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
case "$(dpkg --print-architecture)" in
  amd64) arch=i386; cc_pkg=gcc-multilib ;;
  arm64) arch=armhf; cc_pkg=gcc-arm-linux-gnueabihf ;;
  *) echo "mono32.sh: no 32-bit Mono for $(dpkg --print-architecture)" >&2; exit 1 ;;
esac
dir="$root/.mono32"
if [ ! -x "$dir/usr/bin/mono-sgen" ] || [ ! -f "$dir/config" ]; then
  export DEBIAN_FRONTEND=noninteractive
  dpkg --add-architecture "$arch"
  apt-get update -qq
  apt-get install -y -qq mono-devel "libc6:$arch" "libgssapi-krb5-2:$arch" "$cc_pkg" >/dev/null
  rm -rf "$dir" && mkdir -p "$dir/debs"
  (cd "$dir/debs" && apt-get download -qq -o APT::Sandbox::User=root "mono-runtime-sgen:$arch" "mono-runtime-common:$arch")
  for deb in "$dir"/debs/*.deb; do dpkg -x "$deb" "$dir"; done
  sed "s|\$mono_libdir|$dir/usr/lib|g" "$dir/etc/mono/config" > "$dir/config"
fi
[ $# -eq 0 ] && exit 0
MONO_CONFIG="$dir/config" exec "$dir/usr/bin/mono-sgen" "$@"
