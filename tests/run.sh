#!/usr/bin/env bash
# Builds every part and runs every test project; prints the summed test counts last.
# Starts what the tests need (Xvfb; the tests start the stand-ins and the Samba directory
# themselves) and stops it again on exit.
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
pids=()
cleanup() {
  for p in "${pids[@]}"; do kill "$p" 2>/dev/null; done
  bash stubs/SambaAD/samba-ad.sh stop
}
trap cleanup EXIT

# WinForms (004's PIN dialog) needs a display: a virtual one unless one is set.
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -nolisten tcp >/dev/null 2>&1 &
  pids+=($!)
  export DISPLAY=:99
fi

dotnet build Enterprise.sln -nologo -v q || exit 1

log=$(mktemp)
dotnet test Enterprise.sln --no-build -nologo 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
awk '/(Passed|Failed)! +- +Failed: +[0-9]+, Passed: +[0-9]+/ {
       gsub(",", ""); for (i = 1; i <= NF; i++) { if ($i == "Failed:") f += $(i+1); if ($i == "Passed:") p += $(i+1) } }
     END { printf "Tests: %d passed, %d failed\n", p, f }' "$log"
rm -f "$log"
exit "$status"
