#!/usr/bin/env bash
# Builds, then runs the xunit tests under Mono and Xvfb; ends with "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
./build.sh
cd bin
# The program keeps its data under the user's application-data folder: the tests get a fresh one.
export HOME="$(mktemp -d)"
export MONO_IOMAP=all
set +e
# A test stuck on a window nobody answers must not hold the run forever. The tests run in the
# runner's own app domain: unloading a second one at the end now and then left Mono spinning (the
# abort of its timer thread, caught inside a sort, reached the runner's exit handler).
run() {
    timeout 1800 xvfb-run -a mono "$(cat xunit-runner.path)" Fentabex.Tests.dll -parallel none -noshadow -noappdomain 2>&1 | tee ../test-output.log
    status=${PIPESTATUS[0]}
}
run
# Mono (or libgdiplus) now and then dies of a native crash before the runner sums up: run once more then.
if grep -q 'Native Crash Reporting' ../test-output.log; then
    echo "The runner crashed; running the tests once more."
    export HOME="$(mktemp -d)"
    run
fi
set -e
line=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' ../test-output.log | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$line")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$line")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$line")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$line")
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
