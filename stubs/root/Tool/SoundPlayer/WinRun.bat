#!/bin/sh
# Stand-in for starting the PC sound player: the stand-in player, little-endian, on the six ports
# given (sync func ctrl tool viewer ping), in the background; a player it started before is ended.
cd "$(dirname "$0")" && . ./player.sh
[ -f pc.pid ] && grep -qaF "$player" "/proc/$(cat pc.pid)/cmdline" 2>/dev/null && kill "$(cat pc.pid)" 2>/dev/null && sleep 1
nohup mono "$player" $* >/dev/null 2>&1 &
echo $! > pc.pid
