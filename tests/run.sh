#!/usr/bin/env bash
# 全テストのビルドと実行 (Mono + Xvfb)。スタンドインはテスト自身が起動する。
# Mono の WinForms は1プロセスで UI スレッドを作り直すと不安定なので、テストメソッドごとに別プロセスで実行する。
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/A428SWJ2PW1R.Tests -nologo -v q
cd tests/A428SWJ2PW1R.Tests/bin/Debug/net48
# 利用者と同じ画面(日本語フォント・倍率 1)でテストする。libc に ja_JP が無くても python が LC_CTYPE=C.UTF-8 を足さないようにする
export LANG=ja_JP.UTF-8 PYTHONCOERCECLOCALE=0
xvfb-run -a -s "-screen 0 1280x1024x24" python3 - ../../.. <<'PY'
import glob, os, re, subprocess, sys, xml.etree.ElementTree as ET
src = sys.argv[1]
tests = []
for path in sorted(glob.glob(os.path.join(src, "*.cs"))):
    text = open(path, encoding="utf-8-sig").read()
    cls = re.search(r"public class (\w+)", text)
    for m in re.finditer(r"\[(Fact|Theory)\][^{]*?public void (\w+)\(", text, re.S):
        tests.append("A428SWJ2PW1R.Tests.%s.%s" % (cls.group(1), m.group(2)))
passed = failed = 0
for name in tests:
    if os.path.exists("result.xml"):
        os.remove("result.xml")
    run = subprocess.run(["timeout", "300", "mono", "xunit.console.exe", "A428SWJ2PW1R.Tests.dll", "-noshadow", "-nologo",
                          "-method", name, "-xml", "result.xml"], stdout=subprocess.PIPE, stderr=subprocess.STDOUT, text=True)
    rc = run.returncode
    try:
        a = ET.parse("result.xml").getroot().find("assembly")
        p, f = int(a.get("passed")), int(a.get("failed")) + int(a.get("errors"))
    except Exception:
        p, f = 0, 1
    if 0 == p + f:
        p, f = 0, 1
    if 0 != rc and 0 == f:
        f = 1
    passed += p
    failed += f
    if f:
        print(run.stdout)
    print("%-80s %s" % (name, "ok" if 0 == f else "FAILED (rc=%d)" % rc), flush=True)
print("%d passed, %d failed" % (passed, failed))
sys.exit(1 if failed else 0)
PY
