#!/bin/sh
# Stand-in for the web browser: Help.ShowHelp under Mono starts $MONO_HELP_VIEWER with the
# address it was handed. This prints the address instead of opening it.
echo "help viewer: $*"
