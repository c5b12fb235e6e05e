#!/usr/bin/env bash
# Builds and runs the tests on a clean checkout: services on 127.0.0.1, Xvfb when there is no display,
# pt-BR culture; ends with a line "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
bash scripts/services.sh || exit 1
export LANG=pt_BR.UTF-8
# The Mono test host may crash in native code as it ends (a crash report appears beside the tests); Mono then runs gdb
# to print native backtraces, which can keep the host waiting long after the last test.
export MONO_DEBUG=no-gdb-backtrace
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x800x24 >/dev/null 2>&1 &
  XVFB=$!; export DISPLAY=:97; sleep 1
fi
LOG=$(mktemp)
# The host may also, rarely, abort in Mono's native code mid-run (once in CI: "double free or corruption", with no
# managed stack; none of 7 local runs); the suite is then run once more, from the start.
# A test host idle for 5 minutes (no test starts or ends: a test never takes that long) is stopped, and the run then
# fails as aborted instead of waiting for it (once seen: idle for 25 minutes after the last test).
for vez in 1 2; do
  DOTNET_CLI_UI_LANGUAGE=en dotnet test tests/JalveNor.Tests/JalveNor.Tests.csproj -nologo \
    --blame-hang-timeout 5m --blame-hang-dump-type none "$@" 2>&1 | tee "$LOG"
  rc=${PIPESTATUS[0]}
  grep -q "Test host process crashed" "$LOG" || break
  [ "$vez" = 1 ] && echo "The test host crashed in native code; running the suite again."
done
[ -n "${XVFB:-}" ] && kill "$XVFB" 2>/dev/null
line=$(grep -E "(Passed|Failed)! +- +Failed: +[0-9]+, +Passed: +[0-9]+" "$LOG" | tail -1)
failed=$(echo "$line" | sed -nE 's/.*Failed: +([0-9]+),.*/\1/p'); passed=$(echo "$line" | sed -nE 's/.*Passed: +([0-9]+),.*/\1/p')
echo "${passed:-0} passed, ${failed:-0} failed"
[ "$rc" -eq 0 ] && [ -n "$line" ] || exit 1
