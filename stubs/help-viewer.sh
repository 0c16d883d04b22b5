#!/bin/sh
# Stands in for: the Windows HTML Help viewer that opens the program's .chm help file.
# Mono's Help.ShowHelp runs $MONO_HELP_VIEWER (set to this script by stubs/devices.sh) with the
# argument "helpfile::/topic"; this only logs the request to $POS_DEVICES/help.log, one line each
# (the help text itself is not part of this program).
echo "$(date '+%Y-%m-%d %H:%M:%S') $*" >> "${POS_DEVICES:-.}/help.log"
