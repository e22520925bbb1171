#!/usr/bin/env bash
# Builds the solution, then runs the .NET Framework tests under Mono (in a virtual X display, for
# Windows Forms) and the .NET tests with dotnet test. Exits non-zero when a build or a test fails.
set -euo pipefail
cd "$(dirname "$0")"
./build.sh
export MONO_IOMAP=all
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/PriraTor.Tests.Framework/bin/Debug/net48/PriraTor.Tests.Framework.dll -noshadow
dotnet test tests/PriraTor.Tests/PriraTor.Tests.csproj --no-build -nologo
