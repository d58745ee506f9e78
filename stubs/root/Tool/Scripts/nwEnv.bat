#!/bin/sh
# Stand-in for the console environment script: runs the script it is given. Its Windows-style
# path may reach here with the backslashes dropped, so a missing path is taken as the script of
# that name in the SoundPlayer folder.
script="$(printf '%s' "$1" | tr '\\' /)"
[ -f "$script" ] || script="$(dirname "$0")/../SoundPlayer/$(printf '%s' "$1" | sed 's/.*\(Cafe[A-Za-z]*\.sh\)$/\1/')"
exec sh "$script"
