#!/bin/bash
# STAND-IN for the guard-patrol reader (a device) -- NOT the real device.
# Talks the reader protocol on stdin/stdout (socat wires these to a pty):
#   "I\r" -> "<DeviceID> <DeviceSN>\r\n"
#   "R\r" -> one line per stored read, "<tag> <DD> <MM hex> <YY> <hh> <mm> <ss>\r\n",
#            oldest first, then "END\r\n"
#   anything else is ignored.
# Usage: reader.sh DEVICE_ID SERIAL MEMORY_FILE
# MEMORY_FILE lines: "<tag ID> <dd.MM.yyyy> <HH:mm:ss>" (blank lines, # lines
# and malformed lines are ignored); it is re-read at every R.

id=$1 sn=$2 mem=$3

dump() {
    local tag date time d m y hh mi ss
    [ -r "$mem" ] || return 0
    while IFS=$' \t\r' read -r tag date time _ || [ -n "$tag" ]; do
        [[ $tag == \#* ]] && continue
        [[ $date =~ ^[0-9]{1,2}\.[0-9]{1,2}\.[0-9]{4}$ ]] || continue
        [[ $time =~ ^[0-9]{1,2}:[0-9]{1,2}:[0-9]{1,2}$ ]] || continue
        IFS=. read -r d m y <<<"$date"
        IFS=: read -r hh mi ss <<<"$time"
        printf '%s %02d %02X %02d %02d %02d %02d\r\n' "${tag^^}" \
            $((10#$d)) $((10#$m)) $((10#$y - 2000)) $((10#$hh)) $((10#$mi)) $((10#$ss))
    done <"$mem"
}

while IFS= read -r -d $'\r' cmd; do
    cmd=${cmd//[$'\n\t ']/}
    case $cmd in
        I) printf '%s %s\r\n' "$id" "$sn" ;;
        R) dump; printf 'END\r\n' ;;
    esac
done
