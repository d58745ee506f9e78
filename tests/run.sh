#!/usr/bin/env bash
# Builds the program and the tests, runs the tests under Mono inside Xvfb, and ends with the line
# "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build tests/SoundMakerCafe.Tests.csproj -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed -n 's/^global-packages: *//p')
runner=$(ls "${packages%/}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe")
out=$(mktemp)
xvfb-run -a mono "$runner" tests/bin/Debug/net48/SoundMakerCafe.Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$out"
status=${PIPESTATUS[0]}
total=$(grep -oE 'Total: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
failed=$(grep -oE 'Failed: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
errors=$(grep -oE 'Errors: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
skipped=$(grep -oE 'Skipped: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+')
rm -f "$out"
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} )); skipped=${skipped:-0}
echo "$(( total - failed - skipped )) passed, $failed failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
