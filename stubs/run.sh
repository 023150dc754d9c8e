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
# The server prints its ready line once it listens; the host starts after that line.
exec 3< <(exec dotnet stubs/Server/bin/Debug/net10.0/WelraVan.Server.dll "$PORT")
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
read -r -u 3 _ || { echo "run.sh: the server replacement did not start" >&2; exit 1; }
export WELRAVAN_SERVER="http://127.0.0.1:$PORT/api_middleware/public/api/"
dotnet stubs/Host/bin/Debug/net10.0/WelraVan.Host.dll "$@"
