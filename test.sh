#!/usr/bin/env bash
# Builds every project of RalleRo.sln and runs the xunit tests under Mono and Xvfb.
# Ends with the runner's totals as "N passed, N failed".
set -o pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build RalleRo.sln -c Release -nologo -v q || exit 1
# the runner runs from the test output, so that Application.StartupPath is the folder holding the shipped files
bin=tests/RalleRo.Tests/bin/Release
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.* "$bin"/
out=$(mktemp)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$bin/xunit.console.exe" "$bin/RalleRo.Tests.dll" -noshadow -parallel none | tee "$out"
rc=$?
line=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' "$out" | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
rm -f "$out"
[ -n "$line" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
