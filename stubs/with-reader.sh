#!/bin/bash
# STAND-IN for the guard-patrol reader (a device) -- NOT the real device.
# Runs COMMAND with a fake reader on serial port /dev/ttyS90 (a socat pty).
# Usage: bash stubs/with-reader.sh [--id ID] [--sn SN] [--memory FILE] COMMAND [ARGS...]
# Exports LD_PRELOAD (fakeserial.so, lets Mono set DTR/RTS on a pty) and
# READER_MEMORY (absolute path of the memory file; rewrite it between commands).
# Exits with COMMAND's exit code.

here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
PORT=/dev/ttyS90
id=12345 sn=00A1B2C3 mem=$here/memory.txt

while [ $# -gt 0 ]; do
    case $1 in
        --id) id=$2; shift 2 ;;
        --sn) sn=$2; shift 2 ;;
        --memory) mem=$2; shift 2 ;;
        --) shift; break ;;
        *) break ;;
    esac
done
[ $# -gt 0 ] || { echo "usage: $0 [--id ID] [--sn SN] [--memory FILE] COMMAND [ARGS...]" >&2; exit 2; }
case $mem in /*) ;; *) mem=$PWD/$mem ;; esac

# build the LD_PRELOAD library when missing or older than its source
lib=$here/bin/fakeserial.so
if [ ! -f "$lib" ] || [ "$here/fakeserial.c" -nt "$lib" ]; then
    mkdir -p "$here/bin"
    gcc -shared -fPIC -O2 -o "$lib" "$here/fakeserial.c" -ldl || exit 1
fi

reader_pid= socat_pid= holder_pid=
cleanup() {
    local p
    for p in $holder_pid $socat_pid $reader_pid; do kill "$p" 2>/dev/null; done
    for p in $holder_pid $socat_pid $reader_pid; do wait "$p" 2>/dev/null; done
    reader_pid= socat_pid= holder_pid=
    [ -L "$PORT" ] && rm -f "$PORT"
}
trap cleanup EXIT
trap 'exit 130' INT
trap 'exit 143' TERM

export READER_MEMORY=$mem
rm -f "$PORT"
# reader.sh <-> pipes <-> socat <-> pty. Both are children of this script, so
# both get reaped. (Coproc fds are not visible in a child, hence the copies.)
coproc READER { exec bash "$here/reader.sh" "$id" "$sn" "$mem"; }
reader_pid=$READER_PID
exec {from_reader}<&"${READER[0]}" {to_reader}>&"${READER[1]}"
socat PTY,link=$PORT,raw,echo=0 STDIO <&$from_reader >&$to_reader &
socat_pid=$!
exec {from_reader}<&- {to_reader}>&-
for _ in $(seq 100); do [ -e "$PORT" ] && break; sleep 0.05; done
[ -e "$PORT" ] || { echo "with-reader: $PORT did not appear" >&2; exit 1; }

# Keep a slave fd open so the pty never hangs up when COMMAND closes the port
# (socat 1.7.4 happens to hold one too; this does not depend on that).
sleep infinity <>"$PORT" >/dev/null 2>&1 &
holder_pid=$!

export LD_PRELOAD=$lib
"$@"
exit $?
