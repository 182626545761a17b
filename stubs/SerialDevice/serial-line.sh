#!/bin/sh
# Stand-in part: the serial line to the alarm panel device (the device is a host these machines
# lack). Makes a pseudo-terminal pair with socat: DIR/device is the device's end, PROGRAM_PORT the
# program's end (default /dev/ttyUSB90: a /dev/ttyUSB* name, so that SerialPort.GetPortNames lists
# it), and builds DIR/libptyshim.so from ptyshim.c, which each Mono process using either end
# preloads (LD_PRELOAD) so that SerialPort.Open works on a pseudo-terminal.
#
#   serial-line.sh start DIR [PROGRAM_PORT]   prints the socat pid; keeps it in DIR/socat.pid
#   serial-line.sh stop DIR                   ends that socat (only it)
set -e
here=$(cd "$(dirname "$0")" && pwd)
cmd=$1
dir=$2
[ -n "$dir" ] || { echo "usage: $0 start|stop DIR [PROGRAM_PORT]" >&2; exit 2; }

case "$cmd" in
start)
    program_port=${3:-/dev/ttyUSB90}
    mkdir -p "$dir"
    dir=$(cd "$dir" && pwd)
    if [ ! -f "$dir/libptyshim.so" ] || [ "$here/ptyshim.c" -nt "$dir/libptyshim.so" ]; then
        gcc -shared -fPIC -O2 -o "$dir/libptyshim.so" "$here/ptyshim.c" -ldl
    fi
    # a link left by an ended line would point at a pseudo-terminal that may now be another's
    rm -f "$dir/device" "$program_port"
    socat pty,raw,echo=0,link="$dir/device" pty,raw,echo=0,link="$program_port" >"$dir/socat.log" 2>&1 &
    echo $! >"$dir/socat.pid"
    i=0
    while [ ! -e "$dir/device" ] || [ ! -e "$program_port" ]; do
        i=$((i + 1))
        [ $i -le 50 ] || { echo "socat did not make the line (see $dir/socat.log)" >&2; exit 1; }
        sleep 0.1
    done
    cat "$dir/socat.pid"
    ;;
stop)
    if [ -f "$dir/socat.pid" ]; then
        pid=$(cat "$dir/socat.pid")
        kill "$pid" 2>/dev/null || true
        # socat removes its links as it ends: wait, so that a line started next keeps its own
        i=0; while kill -0 "$pid" 2>/dev/null && [ $i -lt 50 ]; do i=$((i + 1)); sleep 0.1; done
    fi
    rm -f "$dir/socat.pid"
    ;;
*)
    echo "usage: $0 start|stop DIR [PROGRAM_PORT]" >&2
    exit 2
    ;;
esac
