#!/usr/bin/env bash
# Builds the whole solution, starts MariaDB with a fresh radstudio database, and runs every test assembly under tests/ (a display is made by xvfb-run).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build RADStudio.sln -nologo -v q
bash DataAccessComponent/Database/setup.sh
export FONTCONFIG_FILE="$PWD/assets/fonts.conf"
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/*/bin/Debug/*.Tests.dll -parallel none
