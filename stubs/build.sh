#!/bin/sh
# Builds the native stand-ins (see README) into stubs/lib, under the names app.config maps to.
set -e
cd "$(dirname "$0")"
mkdir -p lib
for pair in hidapi.c:libhidapi-hidraw.so.0 ftd2xx.c:libftd2xx.so win32.c:libwin32.so; do
  src=${pair%%:*}; out=lib/${pair#*:}
  if [ -f "$src" ] && { [ ! -f "$out" ] || [ "$src" -nt "$out" ]; }; then
    gcc -shared -fPIC -O2 -o "$out" "$src"
  fi
done
