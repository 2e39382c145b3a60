#!/usr/bin/env bash
# Starts the updater as its user would, against the GitHub stand-in in stubs/github: builds it,
# copies the build to a fresh folder (the update writes the release's files beside the exe),
# points the copy's two GitHub settings at the stand-in and runs it there with mono.
set -eu
cd "$(dirname "$0")"
port=8642
bash stubs/win32/build.sh
dotnet build src/SAWU_Update/SAWU_Update.csproj -nologo -v q
app=$(mktemp -d /tmp/sawu-update.XXXXXX)
cp -r src/SAWU_Update/bin/Debug/net48/. "$app"
sed -i -e "s#https://api.github.com#http://127.0.0.1:$port#" -e "s#https://github.com#http://127.0.0.1:$port#" "$app/SAWU_Update.exe.config"
python3 -m http.server --bind 127.0.0.1 --directory stubs/github $port >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
sleep 1
export LD_LIBRARY_PATH="$PWD/stubs/win32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
if [ -n "${DISPLAY:-}" ]; then run=""; else run="xvfb-run -a"; fi
(cd "$app" && $run mono SAWU_Update.exe)
echo "The updater ran in $app"
