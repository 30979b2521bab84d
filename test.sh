#!/bin/sh
# Builds every project and runs all tests with xunit's console runner under Mono.
set -e
cd "$(dirname "$0")"
for project in 002_SysPDFReader/tests examples/PDFReaderHost; do
    dotnet build -nologo -v q "$project"
done
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
xvfb-run -a mono "$runner" 002_SysPDFReader/tests/bin/Debug/net48/SysPDFReader.Tests.dll
