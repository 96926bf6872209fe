#!/usr/bin/env bash
# Starts Selteno under Mono the way an installer leaves it: where the default options' database
# path holds no file, it makes the database there from src/Data/Selteno.sql. The program runs with
# the serial-port shim of stubs/reader preloaded, so it can also open the card reader stand-in.
set -e
cd "$(dirname "$0")"
exe=src/bin/Debug/net48/Selteno.exe
[ -f "$exe" ] || dotnet build src/Selteno.csproj
shim=stubs/reader/ptyserial.so
[ -f "$shim" ] || gcc -shared -fPIC -O2 -o "$shim" stubs/reader/ptyserial.c -ldl
# Res.DataFolder under Mono: CommonApplicationData is /usr/share, joined with a backslash.
data='/usr/share/Northgate/Selteno\Data'
if [ ! -f "$data/Selteno.sqlite" ]; then
  mkdir -p "$data"
  sqlite3 "$data/Selteno.sqlite" < src/Data/Selteno.sql
fi
LD_PRELOAD="$PWD/$shim" exec mono "$exe" "$@"
