#!/bin/bash
# Builds the console and its tests, then runs the tests under Mono (they start the program with start.sh).
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$ROOT/SecrecyKeeper.csproj" -nologo -v q
dotnet build "$ROOT/stubs/sqlserver" -nologo -v q -o "$ROOT/stubs/bin/sqlserver"
dotnet build "$ROOT/tests/SkConsole.Tests/SkConsole.Tests.csproj" -nologo -v q -o "$ROOT/tests/SkConsole.Tests/bin/out"
# the database port of the tests' stand-in, in the config that the tests and the console's classes read
SQL_PORT=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
cat > "$ROOT/tests/SkConsole.Tests/bin/out/SkConsole.Tests.dll.config" <<CONF
<configuration><connectionStrings><add name="skConnectionString"
  connectionString="Data Source=127.0.0.1,$SQL_PORT;Initial Catalog=sk;User ID=sk;Password=sk;Encrypt=false" />
</connectionStrings></configuration>
CONF
RUNNER="$(ls -d ${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
mono "$RUNNER" "$ROOT/tests/SkConsole.Tests/bin/out/SkConsole.Tests.dll" -noshadow -parallel none "$@"
