#!/bin/bash
# Builds the program and its tests, then runs the tests under Mono (in a virtual display when none is set).
set -e
cd "$(dirname "$0")"
dotnet build tests/Sistema_Presupuesto.Tests.csproj -nologo -v q
PKGS=${NUGET_PACKAGES:-$HOME/.nuget/packages}
RUNNER=$PKGS/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
run() { if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a "$@"; fi; }
set +e
run mono "$RUNNER" tests/bin/Debug/net48/Sistema_Presupuesto.Tests.dll -noshadow -xml /tmp/sp-tests.xml | tee /tmp/sp-tests.log
rc=${PIPESTATUS[0]}
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('/tmp/sp-tests.xml').getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
