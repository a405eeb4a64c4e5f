#!/usr/bin/env bash
# Builds everything, starts the stand-in (stubs/web) on 127.0.0.1:8090 with the tests' data,
# runs the tests under Xvfb with http_proxy set for them alone, then stops the stand-in.
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/web
dotnet build examples/FLaJola
dotnet build tests
dotnet stubs/web/bin/Debug/net10.0/web.dll tests/web > tests/bin/stubs-web.log 2>&1 &
web=$!
trap 'kill $web' EXIT
for i in $(seq 1 60); do (echo > /dev/tcp/127.0.0.1/8090) 2>/dev/null && break; sleep 1; done
(echo > /dev/tcp/127.0.0.1/8090) # the tests must not start without it: a failed page read ends in a MessageBox
http_proxy=http://127.0.0.1:8090 xvfb-run -a dotnet test tests --no-build
