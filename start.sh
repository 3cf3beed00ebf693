#!/usr/bin/env bash
# Starts the board stand-in on a pty pair (the program sees it as /dev/ttyACM90), then the
# program. Arguments go to the stand-in: turns per second and field in uT.
cd "$(dirname "$0")"
socat pty,raw,echo=0,link=/dev/ttyACM90 pty,raw,echo=0,link=/tmp/board-stand-in &
socat_pid=$!
while [ ! -e /tmp/board-stand-in ]; do sleep 0.1; done
export LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" MONO_IOMAP=all
mono stubs/BoardStandIn/bin/Debug/net48/BoardStandIn.exe /tmp/board-stand-in "$@" &
board_pid=$!
cd src/bin/Debug/net48 && mono Magnetic_Rotary_Encoder_GUI.exe
kill $board_pid $socat_pid
