#!/bin/sh
# Starts CineStripScanner on the current DISPLAY with the stand-ins from stubs/:
# ./run.sh [language [project [folder [firstStrip [scans]]]]]
cd "$(dirname "$0")"
[ -f src/bin/Debug/net48/CineStripScanner.exe ] || dotnet build src || exit 1
[ -e /dev/ttyUSB0 ] || { stubs/arduino/arduino.sh & sleep 1; }
PATH="$PWD/stubs/bin:$PATH" MONO_IOMAP=all exec stubs/arduino/with-shim mono src/bin/Debug/net48/CineStripScanner.exe "$@"
