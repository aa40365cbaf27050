#!/usr/bin/env bash
# Builds the program, then checks each of its jobs through the exe under mono,
# with HOME in a new folder so that Mono's registry starts empty.
set -u
cd "$(dirname "$0")/.."
dotnet build src/WindowsProxyManager >/dev/null || { echo "build failed"; exit 1; }
export HOME=$(mktemp -d)
trap 'rm -rf "$HOME"' EXIT
passed=0 failed=0
run()
{
    mono src/WindowsProxyManager/bin/Debug/net48/WindowsProxyManager.exe "$@" 2>&1 || echo "exit $?"
}
# check NAME PATTERN ARGS...: the whole output of the exe with ARGS matches the glob PATTERN.
check()
{
    local name=$1 expected=$2; shift 2
    local actual
    actual=$(run "$@"; echo .)
    if [[ ${actual%.} == $expected ]]; then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        printf 'FAIL %s\nexpected:\n%s\nactual:\n%s\n' "$name" "$expected" "${actual%.}"
    fi
}

check "usage" "Windows Proxy Manager"$'\n*'

run 2 1 proxy.test:8080 "localhost;<local>" http://proxy.test/proxy.pac
check "set then get" $'1\nproxy.test:8080\nlocalhost;<local>\nhttp://proxy.test/proxy.pac\n' 1

run 2 5 other.test:3128
check "enable other than 0 or 1 becomes 0, missing arguments empty" $'0\nother.test:3128\n\n\n' 1

check "unknown command" $'invalid command 7\n' 7

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
