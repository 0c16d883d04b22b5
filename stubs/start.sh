#!/bin/bash
# Start command: builds the program, creates its SQLite database from the schema and the sample data when it is
# missing, sets up the device stand-ins (stubs/devices.sh) and runs POS.exe with Mono in its own folder.
# Needs a display: on a desktop run it as it is, without one run `xvfb-run -a stubs/start.sh`.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
BIN="$ROOT/src/bin/Debug/net48"
dotnet build "$ROOT/src/CalmeVik.GBMMS.Windows.POS.csproj" -nologo -v q
if [ ! -f "$BIN/gbmms.db" ]; then
    cat "$ROOT/src/Database/gbmms.sql" "$ROOT/stubs/sample-data.sql" | sqlite3 "$BIN/gbmms.db"
fi
source "$ROOT/stubs/devices.sh" "$BIN"
cd "$BIN"
exec mono POS.exe
