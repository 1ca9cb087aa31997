#!/usr/bin/env bash
# "bash run.sh test": installs what is missing, builds everything, starts the server replacement and runs the tests.
# "bash run.sh IMEI": the same builds, then the server replacement and the app on the device stand-in for that IMEI.
set -e
cd "$(dirname "$0")"
dpkg -s mono-complete libsqlite3-0 >/dev/null 2>&1 || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete libsqlite3-0 >/dev/null; }
for p in stubs/server tests; do out=$(dotnet build -nologo $p 2>&1) || { echo "$out"; exit 1; }; done
dotnet stubs/server/bin/Debug/net10.0/server.dll > stubs/server/bin/server.log 2>&1 &
trap "kill $!" EXIT
for i in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null && break; sleep 0.5; done
if [ "$1" = test ]; then
    dotnet test --no-build tests
else
    mono src/bin/Debug/net48/Mono.Android.exe "$1"
fi
