#!/bin/bash
# Builds every part in DataCollection.sln and runs all test assemblies under Mono with Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DataCollection.sln -nologo -v:q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
mapfile -t assemblies < <(find bin -maxdepth 2 -name '*.Tests.dll' | sort)
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "${assemblies[@]}" -noshadow -xml bin/test-results.xml
python3 - <<'PY'
import xml.etree.ElementTree as ET
r = ET.parse("bin/test-results.xml").getroot()
n = lambda k: sum(int(a.get(k, 0)) for a in r.iter("assembly"))
print(f"{n('passed')} passed, {n('failed') + n('errors')} failed, {n('skipped')} skipped")
PY
