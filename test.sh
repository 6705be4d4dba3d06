#!/usr/bin/env bash
# Builds and starts the site, runs the tests against it over HTTP, then stops what it started.
set -euo pipefail
cd "$(dirname "$0")"
trap './run.sh stop' EXIT
./run.sh
dotnet test tests/MvcApplication2.Tests
