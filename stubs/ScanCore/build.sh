#!/usr/bin/env bash
# Builds the scanner-core stand-in (ScanCoreApi.c) with Debian's gcc into bin/libScanCoreApi.dll.so, the name .NET on Linux
# probes first for the import "libScanCoreApi.dll".
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
gcc -O2 -Wall -shared -fPIC -pthread -o bin/libScanCoreApi.dll.so ScanCoreApi.c
