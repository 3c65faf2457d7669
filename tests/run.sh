#!/bin/bash
# Builds the launcher and runs it from copies of the install folder; run under xvfb-run -a.
cd "$(dirname "$0")/.." && dotnet build src/installers/windows -o build || exit 1
d="$(mktemp -d)/Velro Lin" pass=0 fail=0
trap 'rm -rf "${d%/*}"' EXIT
check() { # name, a change to the install folder, then the check
  rm -rf "$d" && cp -r stubs "$d" && cp build/VelroLin.exe "$d" && (cd "$d" && $2)
  mono "$d/VelroLin.exe" > "$d/out" & pid=$!
  if timeout 60 "${@:3}" > /dev/null; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi
  kill $pid 2> /dev/null; wait $pid
}
check launch true bash -c "until grep -qxF '1 $d/app/win_vpn.py $d $d/runtime/tcl/tcl8.6 $d/runtime/tcl/tk8.6 1' '$d/out'; do sleep 1; done"
check "incomplete install" "rm app/win_vpn.py" xdotool search --sync --name '^VelroLin$'
check "runtime that cannot start" "chmod -x runtime/pythonw.exe" xdotool search --sync --name '^VelroLin$'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
