#!/usr/bin/env bash
# Builds the example and starts it under Mono, after the same setup that the tests use.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh
export PATH="$PWD/stubs:$PATH"
dotnet build examples/Example/Example.csproj -v q -nologo
mono examples/Example/bin/Debug/net48/Example.exe
