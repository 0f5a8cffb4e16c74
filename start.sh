#!/usr/bin/env bash
# Starts the program with the stand-ins of stubs/: the device simulators on /tmp/eme/*, the serial
# modem-line shim, and the sound-card stand-in (fed from the raw PCM file named by EME_PCM_FILE;
# silence when unset). Uses the user's display, or a virtual one where there is none.
set -e
cd "$(dirname "$0")"
dotnet build src/demo_form.csproj -nologo -v:q
bash stubs/devices/start.sh
trap "bash '$PWD/stubs/devices/start.sh' stop" EXIT
shim="$PWD/stubs/serial/bin/libmodemshim.so"
cd src/bin/Debug/net48
if [ -n "$DISPLAY" ]; then
  MONO_IOMAP=all LD_PRELOAD="$shim" mono demo_form.exe
else
  MONO_IOMAP=all LD_PRELOAD="$shim" xvfb-run -a -s "-screen 0 1600x1000x24" mono demo_form.exe
fi
