#!/usr/bin/env bash
# Starts the serial device stand-ins (stubs/devices/sim.py: EME_FUN controller, SPID rotator,
# FT-817, TS-2000, PCR1000, GPS), each on a pseudo-terminal linked at /tmp/eme/<device>, and
# builds the modem-line shim (stubs/serial/modemshim.c) that Mono needs for them.
#   stubs/devices/start.sh          start (if not already running), print paths and LD_PRELOAD
#   stubs/devices/start.sh stop     stop them
# Works from any directory; logs in /tmp/eme/<device>.log, pids in /tmp/eme/pids.
set -euo pipefail
HERE="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
SERIAL="$(cd "$HERE/../serial" && pwd)"
SHIM="$SERIAL/bin/libmodemshim.so"
export EME_SIM_DIR=/tmp/eme
DIR="$EME_SIM_DIR"
PIDS="$DIR/pids"
DEVICES="emefun spid ft817 ts2000 pcr1000 gps"

stop() {
    if [ -f "$PIDS" ]; then
        while read -r pid dev; do
            # only our own simulators (a stale file may name a reused pid)
            if grep -qs "sim.py" "/proc/$pid/cmdline"; then kill "$pid" 2>/dev/null || true; fi
        done < "$PIDS"
        sleep 0.3
        rm -f "$PIDS"
    fi
    for d in $DEVICES; do rm -f "$DIR/$d"; done
}

running() {
    [ -f "$PIDS" ] || return 1
    while read -r pid dev; do kill -0 "$pid" 2>/dev/null || return 1; done < "$PIDS"
    for d in $DEVICES; do [ -e "$DIR/$d" ] || return 1; done
}

if [ "${1:-}" = "stop" ]; then
    stop
    echo "device stand-ins stopped"
    exit 0
fi

if [ ! -f "$SHIM" ] || [ "$SERIAL/modemshim.c" -nt "$SHIM" ]; then
    mkdir -p "$SERIAL/bin"
    gcc -shared -fPIC -O2 -o "$SHIM" "$SERIAL/modemshim.c" -ldl
fi

mkdir -p "$DIR"
if running; then
    echo "device stand-ins already running"
else
    stop
    PY="$(command -v python3)"
    for d in $DEVICES; do
        setsid "$PY" "$HERE/sim.py" "$d" </dev/null >>"$DIR/$d.err" 2>&1 &
        echo "$! $d" >> "$PIDS"
    done
    for _ in $(seq 1 100); do
        ok=1
        for d in $DEVICES; do [ -e "$DIR/$d" ] || ok=0; done
        [ "$ok" = 1 ] && break
        sleep 0.1
    done
    if [ "$ok" != 1 ]; then
        echo "device stand-ins did not start; see $DIR/*.err" >&2
        stop
        exit 1
    fi
fi
for d in $DEVICES; do echo "$d: $DIR/$d (log $DIR/$d.log)"; done
echo "LD_PRELOAD=$SHIM"
