#!/usr/bin/env bash
# Starts or stops the stand-ins of stubs/ on loopback addresses: scripts/stubs.sh start|stop
# STUB_NET (default 127.0.0) is the first three parts of the addresses they bind.
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
net=${STUB_NET:-127.0.0}
state="$root/.stubs"
mkdir -p "$state"

# One line a stand-in: name, address:port it is ready on, command.
list() {
  # The controller's device name resolves through the hosts line on the default net; on others it is its address.
  local dev=ALNORIO-A2M; [ "$net" = 127.0.0 ] || dev=$net.2
  echo "controller $net.2:2000 python3 $root/stubs/alnorio_controller.py --ip $net.2 --device-name $dev --share $root/run"
  echo "licence $net.3:80 python3 $root/stubs/licence_server.py --ip $net.3"
  echo "appserver $net.4:8050 python3 $root/stubs/app_server.py --ip $net.4 --setup $root/bin/AppSetup.exe"
  echo "apps $net.5:80 python3 $root/stubs/apps_site.py --ip $net.5 --setup $root/bin/AppSetup.exe"
  echo "ipecho $net.6:80 python3 $root/stubs/ip_echo.py --ip $net.6"
  echo "camera $net.7:80 python3 $root/stubs/avs_camera.py --ip $net.7"
}

# The host names the programs use, pointed at the stand-ins' default addresses.
hosts() {
  for entry in "127.0.0.3 licence.example" "127.0.0.2 ALNORIO-A2M" "127.0.0.4 appserver.example" "127.0.0.5 apps.example" \
      "127.0.0.6 ipecho.net"; do
    grep -q " ${entry#* }\$" /etc/hosts || echo "$entry" >> /etc/hosts
  done
}

ready() {
  for _ in $(seq 1 100); do
    (exec 3<>"/dev/tcp/${1%:*}/${1#*:}") 2>/dev/null && return 0
    sleep 0.1
  done
  echo "stand-in not ready at $1" >&2
  return 1
}

case "${1:-start}" in
  start)
    hosts
    list | while read -r name addr cmd; do
      pid="$state/$name.pid"
      if [ -f "$pid" ] && kill -0 "$(cat "$pid")" 2>/dev/null; then continue; fi
      (cd "$state" && exec setsid $cmd >"$state/$name.log" 2>&1) &
      echo $! >"$pid"
      ready "$addr"
    done ;;
  stop)
    for pid in "$state"/*.pid; do
      [ -f "$pid" ] && { kill "$(cat "$pid")" 2>/dev/null || true; rm -f "$pid"; }
    done ;;
esac
