#!/bin/bash
# Builds every part in DataCollection.sln and runs all test assemblies under Mono with Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DataCollection.sln -nologo -v:q
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all
# Mono keeps the file dialog's last folder under $HOME/.mono: the tests start from none, as on a fresh machine.
export HOME="$(mktemp -d)"
# The test assemblies of the test projects in the solution.
mapfile -t assemblies < <(grep -o '"tests\\[^"]*\.csproj"' DataCollection.sln | sed 's/.*\\\(.*\)\.csproj"/\1.dll/' \
  | while read -r dll; do find bin -maxdepth 2 -name "$dll"; done | sort)
# One runner process per test assembly: Mono can crash when one process loads several that use SQLite.
rm -f bin/*-results.xml bin/Zalrilin/*-results.xml
status=0
for assembly in "${assemblies[@]}"; do
  # Each runs in its program's folder, as the programs do.
  (cd "$(dirname "$assembly")" && timeout 1200 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "$(basename "$assembly")" \
    -noshadow -xml "$(basename "${assembly%.dll}")-results.xml") || status=1
done
python3 - "${assemblies[@]}" <<'PY'
import os, sys, xml.etree.ElementTree as ET
totals = {"passed": 0, "failed": 0, "skipped": 0}
for dll in sys.argv[1:]:
    path = dll[:-4] + "-results.xml"
    if not os.path.exists(path):
        print(f"{dll}: no results (the runner stopped)"); totals["failed"] += 1; continue
    for a in ET.parse(path).getroot().iter("assembly"):
        totals["passed"] += int(a.get("passed", 0)); totals["skipped"] += int(a.get("skipped", 0))
        totals["failed"] += int(a.get("failed", 0)) + int(a.get("errors", 0))
print(f"{totals['passed']} passed, {totals['failed']} failed, {totals['skipped']} skipped")
PY
exit $status
