#!/bin/sh
# Stand-in for stopping the sound player on the console: ends the player CafeRun.sh started.
cd "$(dirname "$0")" && . ./player.sh
[ -f console.pid ] && grep -qaF "$player" "/proc/$(cat console.pid)/cmdline" 2>/dev/null && kill "$(cat console.pid)" 2>/dev/null
rm -f console.pid
