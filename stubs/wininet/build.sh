#!/bin/sh
# Builds libwininet.so (stand-in for wininet.dll/kernel32 FormatMessage, see wininet.c) into $1 (default: here).
set -e
d=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -O2 -Wall -o "${1:-$d}/libwininet.so" "$d/wininet.c"
