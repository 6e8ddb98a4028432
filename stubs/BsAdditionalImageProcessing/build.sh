#!/usr/bin/env bash
# Builds the imprinter stand-in (BsAdditionalImageProcessing.c) with gcc against Debian's FreeType and fontconfig into
# bin/BsAdditionalImageProcessing.dll.so, the name .NET on Linux probes first for the import "BsAdditionalImageProcessing.dll".
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
gcc -O2 -Wall -shared -fPIC -o bin/BsAdditionalImageProcessing.dll.so BsAdditionalImageProcessing.c \
  -I/usr/include/freetype2 -lfreetype -lfontconfig -lm
