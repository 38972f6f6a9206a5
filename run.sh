#!/usr/bin/env bash
# ./run.sh test   builds everything (the program, the stand-ins under stubs/, the tests) and runs the tests
# ./run.sh start  builds the program and starts its window with every stand-in
set -euo pipefail
cd "$(dirname "$0")"
here=$PWD
mode=${1:-test}
dotnet build tests/security.Tests.csproj -c Release -nologo -v q
state=/tmp/security-run-$$; mkdir -p "$state"
export PATH="$here/stubs/bin:$PATH" NETSH_RULES="$state/netsh-rules.json" XDG_OPEN_LOG="$state/xdg-open.log" TMPDIR="$state"
# the web stand-in: on the port of App.config, and whois.com through it as the HTTP proxy
port=$(sed -n 's|.*"adserver" value="http://127.0.0.1:\([0-9]*\)/.*|\1|p' src/App.config)
python3 stubs/web.py "$port" & web=$!
trap 'kill $web 2>/dev/null || true; rm -rf "$state"' EXIT
export http_proxy="http://127.0.0.1:$port"
xvfb=(); [ -n "${DISPLAY:-}" ] || xvfb=(xvfb-run -a -s "-screen 0 1280x1024x24")
if [ "$mode" = start ]; then
    LD_PRELOAD="$here/src/bin/Release/net48/librawsock.so" "${xvfb[@]}" mono src/bin/Release/net48/security.exe
else
    runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
    LD_PRELOAD="$here/tests/bin/Release/net48/librawsock.so" "${xvfb[@]}" mono "$runner" tests/bin/Release/net48/security.Tests.dll -noshadow -parallel none "${@:2}"
fi
