#!/usr/bin/env bash
# Builds, starts the server replacement on 127.0.0.1, and runs the host example (the phone)
# against it; the host takes its commands on standard input. The server stops on exit.
# Arguments go to the host (e.g. --data DIR). WELRAVAN_PORT picks the server's port (5080).
set -euo pipefail
cd "$(dirname "$0")/.."
PORT="${WELRAVAN_PORT:-5080}"
for project in stubs/Server stubs/Host; do
  dotnet build "$project" -nologo -v q -clp:ErrorsOnly >&2
done
dotnet stubs/Server/bin/Debug/net10.0/WelraVan.Server.dll "$PORT" >/dev/null &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
for _ in $(seq 100); do
  (echo >"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break
  sleep 0.1
done
export WELRAVAN_SERVER="http://127.0.0.1:$PORT/api_middleware/public/api/"
dotnet stubs/Host/bin/Debug/net10.0/WelraVan.Host.dll "$@"
