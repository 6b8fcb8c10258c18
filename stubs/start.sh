#!/usr/bin/env bash
# The game's start on this machine (README "Start"): builds the game and the stand-in server, starts the
# server on 127.0.0.1 and waits until it listens, then runs the game with every outside address at this
# machine (README "Settings") and OpenAL's null driver (no sound card needed), under `xvfb-run -a` where
# there is no display. Closing the game (or Ctrl-C) stops the server.
set -euo pipefail
cd "$(dirname "$0")/.."

export PIXELDICE_SERVER_HOST=127.0.0.1
export PIXELDICE_SERVER_PORT="${PIXELDICE_SERVER_PORT:-7400}"
export PIXELDICE_TIME_URL=http://127.0.0.1/Live
export PIXELDICE_DAYTIME_HOST=127.0.0.1
export PIXELDICE_CONNECTIVITY_URL=http://127.0.0.1/
export ALSOFT_DRIVERS=null

dotnet build -v q -nologo stubs/StandInServer/StandInServer.csproj
dotnet stubs/StandInServer/bin/Debug/net10.0/StandInServer.dll &
server=$!
trap 'kill $server' EXIT
for i in $(seq 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$PIXELDICE_SERVER_PORT") 2>/dev/null && break
  sleep 0.2
done

if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a dotnet bin/Debug/net10.0/PixelDice.dll
else
  dotnet bin/Debug/net10.0/PixelDice.dll
fi
