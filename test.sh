#!/bin/bash
# Builds everything, makes the sample's report-data file and runs all tests (forms under Xvfb).
set -euo pipefail
cd "$(dirname "$0")"
bash example/data/setup.sh
dotnet build BralaFen.sln
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
LANG=C.UTF-8 xvfb-run -a -s "-screen 0 1280x900x24" mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/BralaFen.Tests/bin/Debug/net48/BralaFen.Tests.dll | tee /tmp/bralafen-tests.txt
counts=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/bralafen-tests.txt | tr -dc '0-9 ')
read -r total errors failed skipped <<< "$counts"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
