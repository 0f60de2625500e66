#!/usr/bin/env bash
# Stand-in for the web servers that the code names: builds stubs/Servers and starts it in the background on
# 127.0.0.1:80, then waits until it answers, and prints its process id (nothing if one already answers there).
# Its log goes to <data>/servers.log; the data folder is SERVERS_DATA (default /tmp/replacement-servers).
set -euo pipefail
cd "$(dirname "$0")"
data="${SERVERS_DATA:-/tmp/replacement-servers}"
answers() {
    { exec 3<>/dev/tcp/127.0.0.1/80 && printf 'GET / HTTP/1.0\r\nHost: www.google.com\r\n\r\n' >&3 && head -1 <&3 | grep -q " 200 "; } 2>/dev/null
}
if answers; then
    echo "servers already answer on 127.0.0.1:80" >&2
    exit 0
fi
mkdir -p "$data"
dotnet build -v q -nologo Servers.csproj >&2
nohup dotnet bin/Debug/net10.0/Servers.dll --data "$data" </dev/null >>"$data/servers.log" 2>&1 &
pid=$!
for i in $(seq 1 150); do
    if answers; then
        echo "$pid"
        exit 0
    fi
    kill -0 "$pid" 2>/dev/null || { echo "servers did not start, see $data/servers.log" >&2; exit 1; }
    sleep 0.2
done
echo "servers did not answer, see $data/servers.log" >&2
exit 1
