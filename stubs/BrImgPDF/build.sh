#!/usr/bin/env bash
# Builds the BrImgPDF stand-in with Debian's gcc into bin/libBrImgPDF.so, the file .NET on Linux loads for the import name BrImgPDF.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
gcc -shared -fPIC -O2 -Wall -Wno-deprecated-declarations -o bin/libBrImgPDF.so BrImgPDF.c -ltiff -lz -lcrypto
