#!/bin/sh
# Stand-in for starting the sound player on the console: the stand-in player, big-endian, on the
# default ports, in the background.
cd "$(dirname "$0")" && . ./player.sh
[ -f console.pid ] && grep -qaF "$player" "/proc/$(cat console.pid)/cmdline" 2>/dev/null && kill "$(cat console.pid)" 2>/dev/null
nohup mono "$player" --big-endian >/dev/null 2>&1 &
echo $! > console.pid
