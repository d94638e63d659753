#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono inside a virtual X display,
# and prints the closing line "N passed, N failed". A run that hangs (a modal box left open) is stopped.
set -o pipefail
cd "$(dirname "$0")"
dotnet build tests/Informator.Tests -nologo -v q || exit 1
cd tests/Informator.Tests/bin/Debug/net48 || exit 1
MONO_IOMAP=all timeout 1200 xvfb-run -a mono xunit.console.exe Informator.Tests.dll -noappdomain -parallel none 2>&1 | tee ../../../test-output.txt
status=$?
awk '/Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+/ { gsub(/,/, ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t = $(i+1); if ($i == "Errors:") e = $(i+1); if ($i == "Failed:") f = $(i+1); if ($i == "Skipped:") s = $(i+1) } printf "%d passed, %d failed, %d skipped\n", t - f - e - s, f + e, s }' ../../../test-output.txt
exit $status
