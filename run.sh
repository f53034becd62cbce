#!/bin/sh
# Starts TempRH Datalogger under Mono with the stand-ins of stubs/ (under xvfb-run when there is no display).
# DT171_LOGGER names the logger stand-in's state file; while that file exists, the logger is attached.
# The first argument, when given, is a .ZIMTR file to open.
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/src" -c Release -nologo -v q || exit 1
bin=$root/src/bin/Release/net48
export LD_PRELOAD="$bin/libdt171hid.so $bin/libptymodem.so" LD_LIBRARY_PATH=$bin MONO_IOMAP=all
[ -n "$DISPLAY" ] && exec mono "$bin/DT_171H.exe" "$@"
exec xvfb-run -a mono "$bin/DT_171H.exe" "$@"
