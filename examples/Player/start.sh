#!/bin/bash
# The start command: builds, starts the stand-in server on 127.0.0.1 and runs the game under
# Mono. Type commands into it (README.md, "Playing"); extra arguments go to the player. The server
# reads the fifo server.in: `echo drop > server.in` from another terminal drops the game clients.
# Started again while its server runs, it runs a further player on that server.
set -e
cd "$(dirname "$0")/../.."
dotnet build stubs/GameServer/GameServer.csproj -v q -nologo >/dev/null
dotnet build examples/Player/Player.csproj -v q -nologo >/dev/null
export GAME_SERVER_HOST=127.0.0.1 SERVER_LIST_HOST=127.0.0.1 GAME_SDK=${GAME_SDK:-off} MONO_IOMAP=all
if (exec 4<>/dev/tcp/127.0.0.1/3366) 2>/dev/null; then
    # the server of a start in another terminal runs: a further player on it, with its own player state in the first
    # PlayerN (2, 3, ...) that no running player holds (its lock, held until the player ends)
    for n in {2..99}; do mkdir -p Player$n; exec 9>Player$n/lock; flock -n 9 && break; done
    cd Player$n
    exec mono ../examples/Player/bin/Debug/net472/Player.exe "$@"
fi
rm -f server.in && mkfifo server.in
exec 3<>server.in   # held open, so the server never reads an end of input
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll --assets Assets ${START_LEVEL:+--level $START_LEVEL} ${START_GOLD:+--gold $START_GOLD} <&3 > server.log 2>&1 &
server=$!
trap 'kill $server $shown 2>/dev/null; rm -f server.in' EXIT
until grep -q "server ready" server.log 2>/dev/null; do sleep 0.2; kill -0 $server || exit 1; done
tail --pid=$server -n +2 -f server.log | sed -u 's/^/server: /' &   # the server's answers, among the game's texts
shown=$!
mono examples/Player/bin/Debug/net472/Player.exe "$@"
