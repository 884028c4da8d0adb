#!/usr/bin/env bash
# Builds the library, the example, the tests and the BIR stand-in, then runs the tests under Mono
# against the stand-in.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v cert-sync >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel
fi
for projekt in src/GUSLib examples/PytanieNIP tests/GUSLib.Tests stubs/BIR; do
    dotnet build "$projekt" -nologo -v q
done
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net452/xunit.console.exe"
stubs/BIR/run.sh mono "$runner" tests/GUSLib.Tests/bin/Debug/net48/GUSLib.Tests.dll
