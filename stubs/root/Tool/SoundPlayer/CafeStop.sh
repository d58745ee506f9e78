#!/bin/sh
# Stand-in for stopping the sound player on the console: ends the player CafeRun.sh started.
cd "$(dirname "$0")"
[ -f console.pid ] && kill "$(cat console.pid)" 2>/dev/null
rm -f console.pid
