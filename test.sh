#!/bin/sh
# Builds every project and runs all tests with xunit's console runner under Mono; the dialog's
# tests need a display, which xvfb-run gives them.
set -e
cd "$(dirname "$0")"
for project in 001_SysFrameworkToolsSysAlertMessage/tests 002_SysPDFReader/tests examples/AlertExample examples/PDFReaderHost; do
    dotnet build -nologo -v q "$project"
done
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
xvfb-run -a mono "$runner" 001_SysFrameworkToolsSysAlertMessage/tests/bin/Debug/net48/SysAlertMessage.Tests.dll \
    002_SysPDFReader/tests/bin/Debug/net48/SysPDFReader.Tests.dll
