#!/usr/bin/env bash
# Builds the whole solution, runs the tests under Mono with xunit's console runner,
# and ends with one line "N passed, N failed". Exits non-zero when the build or a test fails.
set -u
cd "$(dirname "$0")"
dotnet build BraveTra.slnx -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
result=$(mktemp)
mono "$runner" tests/bin/Debug/BraveTra.Tests.dll -noappdomain -nocolor -xml "$result"
code=$?
total=$(grep -o '<assembly [^>]*' "$result" | grep -o ' total="[0-9]*"' | grep -o '[0-9]*')
failed=$(grep -o '<assembly [^>]*' "$result" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
errors=$(grep -o '<assembly [^>]*' "$result" | grep -o ' errors="[0-9]*"' | grep -o '[0-9]*')
skipped=$(grep -o '<assembly [^>]*' "$result" | grep -o ' skipped="[0-9]*"' | grep -o '[0-9]*')
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} )); skipped=${skipped:-0}
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$code" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
