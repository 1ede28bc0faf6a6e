#!/usr/bin/env bash
# The one command: installs what is missing, builds and runs all tests.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export PATH="$PWD/stubs:$PATH"
dotnet restore stubs/Toolset/Toolset.csproj -v q
dotnet test Welririx.sln
