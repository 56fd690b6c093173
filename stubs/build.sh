#!/bin/sh
# Builds the native stand-ins of stubs/ into the folder given ($1), beside the assemblies that load them.
set -e
here=$(dirname "$0")
gcc -shared -fPIC -O2 -Wall -o "$1/libCmOCRSDK_IRIS.so" "$here/CmOCRSDK_IRIS.c"
gcc -shared -fPIC -O2 -Wall -o "$1/libCmConvert.so" "$here/CmConvert.c" $(pkg-config --cflags --libs MagickWand)
gcc -shared -fPIC -O2 -Wall -o "$1/libshell32.so" "$here/shell32.c"
