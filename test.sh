#!/bin/bash
# Builds the solution and runs the tests of all three parts; the last line is "N passed, N failed".
cd "$(dirname "$0")"
dotnet build Ice.sln || { echo "0 passed, 1 failed"; exit 1; }
xunit="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
passed=0; failed=0
# A fresh home for the Mono runs, so no dialog state saved by an earlier run (such as a last folder that is gone) carries over.
home=$(mktemp -d)
for dll in Ice/tests/bin/Debug/net48/Ice.Tests.dll Ice.Adapters/tests/bin/Debug/net48/Ice.Adapters.Tests.dll; do
    out=$(HOME=$home xvfb-run -a mono "$xunit" "$dll" -noshadow 2>&1); echo "$out"
    summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+' <<<"$out" | tail -1)
    [ -z "$summary" ] && { failed=$((failed + 1)); continue; }
    read total errors fails < <(grep -oE '[0-9]+' <<<"$summary" | xargs)
    passed=$((passed + total - errors - fails)); failed=$((failed + errors + fails))
done
out=$(dotnet test Ice.Tool/tests/Ice.Tool.Tests.csproj --no-build 2>&1); echo "$out"
summary=$(grep -oE 'Failed: +[0-9]+, Passed: +[0-9]+' <<<"$out" | tail -1)
if [ -z "$summary" ]; then failed=$((failed + 1)); else
    read fails passes < <(grep -oE '[0-9]+' <<<"$summary" | xargs)
    passed=$((passed + passes)); failed=$((failed + fails))
fi
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
