#!/bin/bash
# Stand-in for the IMU device: the start command. Starts one simulated IMU (imu_sim.py) for each
# connected port in the settings, runs the program against them, and stops them when it exits.
# Usage: bash stubs/start.sh [imu_sim.py options...]   (per port extras: SIM_COM<p>='--model ...')
set -e
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
repo=$(dirname "$stubs")
run=$repo/src/bin/Debug/net48
exe=$run/ImuLogger.exe

# Without a display, run everything under one X server so it outlives a program restart.
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a bash "$stubs/start.sh" "$@"
fi

if [ ! -f "$exe" ] || [ -n "$(find "$repo/src" \( -path "$repo/src/bin" -o -path "$repo/src/obj" \) \
        -prune -o -type f -newer "$exe" -print -quit)" ]; then
    dotnet build "$repo/ImuLogger.sln" -v q
fi
bash "$stubs/build.sh"

# ini SECTION KEY: the value of KEY in [SECTION] of the settings file (';' starts a comment).
ini() {
    awk -v sect="[$1]" -v key="$2" '
        { sub(/\r$/, ""); sub(/;.*/, ""); gsub(/^[ \t]+|[ \t]+$/, "") }
        /^\[/ { here = ($0 == sect); next }
        here && index($0, "=") {
            k = substr($0, 1, index($0, "=") - 1); v = substr($0, index($0, "=") + 1)
            gsub(/[ \t]+$/, "", k); gsub(/^[ \t]+/, "", v)
            if (k == key) { print v; exit }
        }' "$run/ImuLogger.ini" 2>/dev/null || true
}

pids=() links=()
cleanup() {
    [ ${#pids[@]} -eq 0 ] || kill "${pids[@]}" 2>/dev/null || true
    wait 2>/dev/null || true
    [ ${#links[@]} -eq 0 ] || rm -f "${links[@]}"
}
trap cleanup EXIT

count=$(ini SerialConfig ConnectNumber)
for ((n = 1; n <= ${count:-0}; n++)); do
    [ "$(ini "Serial$n" Connect)" = 1 ] || continue
    port=$(ini "Serial$n" Port)
    extra=SIM_COM$port
    exec {out}< <(exec python3 "$stubs/imu_sim.py" --link "$run/COM$port" "$@" ${!extra})
    pids+=($!) links+=("$run/COM$port")
    if ! read -r -t 10 -u "$out" line || [ "$line" != ready ]; then
        echo "start.sh: the simulated IMU for COM$port did not start" >&2
        exit 1
    fi
done

cd "$run"
status=0
# In the C locale Mono's Encoding.Default is ASCII, with no byte-order mark, as the host's ANSI code
# page writes the log and dump files.
LC_ALL=C LD_PRELOAD=$stubs/bin/ptyfix.so MONO_PATH=$stubs/bin mono "$exe" || status=$?
# Application.Restart starts a new mono process on the same program and exits: wait for it too.
while pgrep -f "$exe" > /dev/null; do
    sleep 1
done
exit $status
