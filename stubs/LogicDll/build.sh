#!/usr/bin/env bash
# Builds the battle library stand-in (libLogicDll.so) next to the Player and the tests.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p out
if ls *.c >/dev/null 2>&1; then g++ -x c++ -shared -fPIC -O2 -o out/libLogicDll.so *.c; fi
