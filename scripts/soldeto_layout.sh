#!/usr/bin/env bash
# Lays out in folder $1 (default run/, the App Manager's current folder) the Windows paths that
# SoldeTo.exe names, as Mono sees them: file calls take "C:\PRITATRA International\X"
# as ONE file name in this folder, while Process.Start turns "C:\X" into "/X" and "<folder>/C:\X"
# into "<folder>/C:/X". Used by scripts/run.sh SoldeTo and by the tests.
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "${1:-$root/run}"
cd "${1:-$root/run}"
here=$(pwd)
am='C:\PRITATRA International\App Manager'
mkdir -p 'C:\PRITATRA International' 'C:/PRITATRA International' 'C:/ProgramData'
# SoldeTo.exe runs from this folder name, so its ExecutablePath holds the backslashes it cuts at.
ln -sfn "$root/bin" "$am"
# Its siblings: checked by File.Exists and started by Process.Start under the literal name, so Mono
# loads what they reference from this folder: AVS_Setup_Verify.exe's AForge.dll.
for exe in CyriZo AVS_Setup_Verify SmartConsole; do ln -sf "$root/bin/$exe.exe" "$am\\$exe.exe"; done
ln -sf "$root/bin/AForge.dll" AForge.dll
ln -sfn "$root/bin" 'C:/PRITATRA International/App Manager'
ln -sf "$root/stubs/ALNORIOAppsOfflineInstaller.exe" "$am\\ALNORIOAppsOfflineInstaller.exe"
# appPath\setup.exe (appPath is "<folder>/C:\PRITATRA International") as Process.Start finds it.
ln -sf "$here/C:\\PRITATRA International\\setup.exe" 'C:/PRITATRA International/setup.exe'
# Installed apps and their uninstall shortcuts, started as "C:\PRITATRA International\<App>\<App>.exe"
# and "C:\ProgramData\...\Uninstall.lnk": Process.Start looks for them under the root folder.
ln -sfn "$here/C:/PRITATRA International" '/PRITATRA International'
ln -sfn "$here/C:/ProgramData" /ProgramData
