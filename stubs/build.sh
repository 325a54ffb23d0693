#!/bin/bash
# Stand-in for the IMU device and the chart control (part of stubs/): builds, into stubs/bin, the
# preload that lets Mono's SerialPort open a pseudo-terminal (ptyfix.so) and the chart control that
# replaces Mono's unimplemented System.Windows.Forms.DataVisualization (chart/Chart.cs, under the
# framework assembly's name and public key, so that MONO_PATH=stubs/bin puts it in Mono's place).
set -e
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
mkdir -p "$stubs/bin"
if [ ! -f "$stubs/bin/ptyfix.so" ] || [ "$stubs/ptyfix.c" -nt "$stubs/bin/ptyfix.so" ]; then
    gcc -shared -fPIC -o "$stubs/bin/ptyfix.so" "$stubs/ptyfix.c" -ldl
fi
dll=$stubs/bin/System.Windows.Forms.DataVisualization.dll
if [ ! -f "$dll" ] || [ "$stubs/chart/Chart.cs" -nt "$dll" ]; then
    sn -q -e "$(ls /usr/lib/mono/gac/System.Windows.Forms.DataVisualization/4.0.0.0_*/System.Windows.Forms.DataVisualization.dll)" "$stubs/bin/key.snk"
    mcs -nologo -target:library -out:"$dll" -keyfile:"$stubs/bin/key.snk" -delaysign+ \
        -r:System.Windows.Forms -r:System.Drawing "$stubs/chart/Chart.cs"
fi
