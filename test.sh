#!/bin/bash
# Builds the console and its tests, then runs the tests under Mono (they start the program with start.sh).
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$ROOT/SecrecyKeeper.csproj" -nologo -v q
dotnet build "$ROOT/stubs/sqlserver" -nologo -v q -o "$ROOT/stubs/bin/sqlserver"
dotnet build "$ROOT/tests/SkConsole.Tests/SkConsole.Tests.csproj" -nologo -v q -o "$ROOT/tests/SkConsole.Tests/bin/out"
RUNNER="$(ls -d ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
mono "$RUNNER" "$ROOT/tests/SkConsole.Tests/bin/out/SkConsole.Tests.dll" -noshadow -parallel none "$@"
