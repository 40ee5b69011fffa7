#!/usr/bin/env bash
# 全テストのビルドと実行 (Mono + Xvfb)。スタンドインはテスト自身が起動する。
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/A428SWJ2PW1R.Tests -nologo -v q
cd tests/A428SWJ2PW1R.Tests/bin/Debug/net48
set +e
xvfb-run -a -s "-screen 0 1280x1024x24" mono xunit.console.exe A428SWJ2PW1R.Tests.dll -noshadow -xml ../../../results.xml
rc=$?
set -e
python3 - ../../../results.xml <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find("assembly")
print("%s passed, %s failed, %s skipped" % (a.get("passed"), int(a.get("failed")) + int(a.get("errors")), a.get("skipped")))
PY
exit $rc
