#!/usr/bin/env bash
# The start: builds and starts the server stand-in and the Player together. Type the Player's
# commands (screen, click PATH, press PATH, type PATH TEXT, drag FROM TO, dialog BUTTON, wait SECONDS, quit).
# Arguments go to the server (--no-role: the account has no role yet, so the client creates one).
set -euo pipefail
cd "$(dirname "$0")"

HTTP_PORT=${HTTP_PORT:-18080}
TCP_PORT=${TCP_PORT:-18081}
DATA=${PLAYER_DATA:-Player/bin/PlayerData}

dotnet build stubs/GameServer/GameServer.csproj -nologo -v q -clp:NoSummary
dotnet build Player/Player.csproj -nologo -v q -clp:NoSummary
mkdir -p "$DATA"

# The server stops when it reads "quit" on its standard input: it gets a pipe that stays open.
fifo=$(mktemp -u)
mkfifo "$fifo"
exec 3<>"$fifo"
rm "$fifo"
mono stubs/GameServer/bin/Debug/net48/GameServer.exe "$HTTP_PORT" "$TCP_PORT" QuadeNo/StreamingAssets/script \
  QuadeNo/Resources/configs "$@" \
  <&3 >"$DATA/GameServer.log" 2>&1 &
server=$!
trap 'echo quit >&3; wait $server' EXIT
until grep -q listening "$DATA/GameServer.log"; do
  kill -0 $server 2>/dev/null || { cat "$DATA/GameServer.log"; exit 1; }
  sleep 0.2
done

mono Player/bin/Debug/net48/Player.exe "http://127.0.0.1:$HTTP_PORT/" "$DATA"
