#!/usr/bin/env bash
# Builds the C stand-ins for the product's native DLLs (see the comment at the top of each .c
# file) with gcc against Debian's libsqlite3 (libsqlite3-dev):
#   bash stubs/native/build.sh [output folder]        (default: stubs/native/build)
# native.targets runs it for a project. Mono reaches them through the dllmap lines of the
# <assembly>.dll.config (NorbeTec/NorbeTec.dll.config, ZenleNia/ZenleNia.dll.config),
# in the folder of the assembly that declares the imports.
set -euo pipefail
here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
out="${1:-$here/build}"
mkdir -p "$out"
cflags=(-O2 -g -Wall -Wno-unused-function -shared -fPIC)
for lib in Backplane_Interop ModelExporterUI_Interop; do
    target="$out/lib$lib.so"
    # rebuild only when the source or a header is newer than the library
    if [[ ! -f "$target" || "$here/$lib.c" -nt "$target" || "$here/pb.h" -nt "$target" || "$here/bind.h" -nt "$target" ]]; then
        gcc "${cflags[@]}" -o "$target" "$here/$lib.c" -lsqlite3 -lpthread -ldl
    fi
done
