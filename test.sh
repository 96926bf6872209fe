#!/usr/bin/env bash
# Builds everything and runs every test. The serial-port shim of stubs/reader is preloaded (the
# reader tests open the device stand-in's pseudo-terminal); without a DISPLAY an Xvfb is started
# for the forms and ended afterwards. Run as root: the stand-in links /dev/ttyUSB*, and the e-mail
# test serves SMTP on port 25 of this machine (App.config's mailSettings).
set -u
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o stubs/reader/ptyserial.so stubs/reader/ptyserial.c -ldl || exit 1
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 -nolisten tcp & xvfb=$!
  export DISPLAY=:99
  sleep 1
fi
LD_PRELOAD="$PWD/stubs/reader/ptyserial.so" dotnet test Selteno.slnx
status=$?
if [ -n "${xvfb:-}" ]; then kill "$xvfb"; fi
exit $status
