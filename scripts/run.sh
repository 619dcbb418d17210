#!/usr/bin/env bash
# Builds everything, starts the stand-ins and runs one program on $DISPLAY, or on a new Xvfb
# display :99 when none is set:  scripts/run.sh CyriZo|AVS_Setup_Verify|SmartConsole|SoldeTo
# KEEP_STUBS=1 leaves the stand-ins as they are (one stopped by hand stays stopped).
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
app=${1:?which program: CyriZo, AVS_Setup_Verify, SmartConsole or SoldeTo}
dotnet build "$root/ALNORIO.slnx" -nologo -v q
[ -n "${KEEP_STUBS:-}" ] || "$root/scripts/stubs.sh" start
export PATH="$root/stubs/bin:$PATH" STUB_LOG_DIR="$root/.stubs"
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
mkdir -p "$root/run"
cd "$root/run"
if [ "$app" = SmartConsole ]; then
  # Its OS update folder (read as "ALNORIO Update\\ALNORIO_CE.exe", one name under Mono): the update stand-in.
  mkdir -p "ALNORIO Update"
  cp "$root/stubs/ALNORIO_CE/bin/ALNORIO_CE.exe" "ALNORIO Update\\ALNORIO_CE.exe"
fi
if [ "$app" = SoldeTo ]; then
  # The App Manager runs from its Windows folder names, laid out here (scripts/soldeto_layout.sh).
  "$root/scripts/soldeto_layout.sh" "$root/run"
  exec mono 'C:\PRITATRA International\App Manager/SoldeTo.exe'
fi
exec mono "$root/bin/$app.exe"
