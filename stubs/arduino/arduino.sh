#!/bin/sh
# STAND-IN for the Arduino film transport, which this machine lacks: socat makes a
# pseudo-terminal linked at the serial port's name, and every command line that the program
# writes to it is appended to the log. Nothing is sent back, as with the real transport.
# usage: arduino.sh [port] [log]    (default /dev/ttyUSB0 and /tmp/arduino.log)
# Mono opens the port only with modemlines.so preloaded (see with-shim).
exec socat -u PTY,link="${1:-/dev/ttyUSB0}",raw,echo=0 OPEN:"${2:-/tmp/arduino.log}",creat,append
