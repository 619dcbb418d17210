#!/usr/bin/env bash
# Puts Mono, Xvfb and what else the four programs need on a fresh Debian machine. Idempotent.
set -eu
pkgs="mono-devel libmono-system-windows-forms4.0-cil libmono-system-drawing4.0-cil
  libmono-system-management4.0-cil libgdiplus xvfb xauth imagemagick xdotool x11-utils"
missing=""
for p in $pkgs; do
  dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "install ok installed" || missing="$missing $p"
done
if [ -n "$missing" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update
  apt-get install -y --no-install-recommends $missing
fi
