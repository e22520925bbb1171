#!/usr/bin/env bash
# Builds every project of the solution (0 errors expected; warnings are not errors).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PriraTor.sln -nologo -v:q -clp:ErrorsOnly "$@"
