#!/usr/bin/env bash
# Builds the win32 stand-in (win32.c) as the two libraries Mono looks for: libuser32.so and
# libdwmapi.so, here in stubs/win32, which the commands put on LD_LIBRARY_PATH.
set -eu
cd "$(dirname "$0")"
gcc -shared -fPIC -o libuser32.so win32.c
gcc -shared -fPIC -o libdwmapi.so win32.c
