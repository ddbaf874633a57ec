#!/usr/bin/env bash
# Starts CheckPrg with the board stand-in off Windows: builds the program, starts
# stubs/device.py in run/ (its port is COM3 there) and runs the program in run/ with the
# null-modem shim preloaded. Without a display it runs under Xvfb.
set -e
cd "$(dirname "$0")"
dotnet build src/CheckPrg -c Release -v q -nologo
out=$PWD/src/CheckPrg/bin/Release/net48
mkdir -p run
cd run
python3 ../stubs/device.py --port COM3 &
trap 'kill $!' EXIT
if [ -z "$DISPLAY" ]; then
    LD_PRELOAD=$out/libnullmodem.so xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/CheckPrg.exe"
else
    LD_PRELOAD=$out/libnullmodem.so mono "$out/CheckPrg.exe"
fi
