#!/bin/bash
# Builds everything, makes the sample's report-data file and runs all tests (forms under Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
bash example/data/setup.sh
dotnet build BralaFen.sln
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
LANG=C.UTF-8 xvfb-run -a -s "-screen 0 1280x900x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/BralaFen.Tests/bin/Debug/net48/BralaFen.Tests.dll
