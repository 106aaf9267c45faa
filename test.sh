#!/usr/bin/env bash
# Builds everything and runs all tests under Mono, with Xvfb for the windows.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build CB_Folder.slnx -c Release -nologo -v q
export MONO_IOMAP=all
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
	tests/CB_Folder.Tests/bin/Release/net48/CB_Folder.Tests.dll -noshadow -parallel none "$@"
