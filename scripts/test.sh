#!/usr/bin/env bash
# Builds and runs every test: starts the stand-ins, runs the xunit tests on an Xvfb display, stops them.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
cd "$root"
scripts/stubs.sh start || exit 1
export PATH="$root/stubs/bin:$PATH" STUB_LOG_DIR="$root/.stubs"
for try in 1 2; do
  xvfb-run -a dotnet test ALNORIO.slnx 2>&1 | tee "$root/.stubs/test.log"
  rc=${PIPESTATUS[0]}
  # Mono on arm64 now and then dies natively when a thread the programs Thread.Abort ends: run once more then.
  grep -q "Test host process crashed" "$root/.stubs/test.log" || break
done
scripts/stubs.sh stop
# The plain closing line, from the runner's own summary.
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' "$root/.stubs/test.log" | tail -n 1
exit $rc
