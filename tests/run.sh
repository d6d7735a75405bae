#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono (inside Xvfb: some open forms) and
# prints the closing line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/wechatSaver.Tests/wechatSaver.Tests.csproj -c Release -nologo -v q || exit 1
out=tests/wechatSaver.Tests/bin/Release/net48
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
xvfb-run -a mono "$runner" "$out/wechatSaver.Tests.dll" -noshadow -parallel none -xml "$out/tests.xml" "$@"
rc=$?
# a stand-in server that a test started and left running
pkill -f "$PWD/stubs/server/standin.py" || true
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/wechatSaver.Tests/bin/Release/net48/tests.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed")
PY
exit $rc
