#!/bin/bash
# Runs the built Program.exe under Mono in a scratch install folder for each job; run it under xvfb-run -a.
cd "$(dirname "$0")/.." && dotnet build src >/dev/null || exit 1
exe=$PWD/src/bin/Debug/net48/Program.exe
passed=0 failed=0
# check NAME REPLY BIN BOX LEFT: installs Bin where BIN is set, closes the box where BOX is set, then tests LEFT.
check()
{
    cd "$(mktemp -d)" && touch Elixer_Bootstrapper.exe Other
    [ -z "$3" ] || { mkdir -p Bin/Sub && touch Bin/File Bin/Sub/File; }
    echo "$2" | MONO_IOMAP=all timeout 30 mono "$exe" >/dev/null & pid=$!
    closed=true
    [ -z "$4" ] || { timeout 30 xdotool search --sync --onlyvisible --name '^OK$' >/dev/null && xdotool key Return; } || closed=false
    if wait $pid && $closed && eval "$5"; then passed=$((passed + 1)); else echo "FAIL: $1"; failed=$((failed + 1)); fi
    rm -rf "$PWD"
}
check uninstall Yes Bin box '[ ! -e Bin ] && [ ! -e Elixer_Bootstrapper.exe ] && [ -e Other ]'
check decline yes Bin '' '[ -e Bin/Sub/File ] && [ -e Elixer_Bootstrapper.exe ]'
check not-installed Yes '' box '[ -e Elixer_Bootstrapper.exe ] && [ -e Other ]'
echo "$passed passed, $failed failed"
[ $failed = 0 ]
