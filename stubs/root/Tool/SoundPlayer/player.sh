# Shared by the stand-in player scripts: where the stand-in player program is built.
player="$(cd "$(dirname "$0")/../../.." && pwd)/SoundPlayer/bin/Debug/net48/SoundPlayer.exe"
