#!/bin/bash
# Builds the program, the stand-in SQL Server and the tests, starts PostgreSQL and the stand-in on this
# machine, runs the tests under Mono and Xvfb, and ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
root=$(pwd)
export LANG=C.UTF-8 MONO_IOMAP=all MONO_ENV_OPTIONS=--debug
dotnet build stubs/SqlServer/SqlServer.csproj -c Release -o out/sqlserver -v:q -nologo || exit 1
dotnet build tests/LoanCenter.Tests/LoanCenter.Tests.csproj -c Release -o out/tests -v:q -nologo || exit 1
pg=/tmp/loancenter-test-pg
stubs/SqlServer/postgres.sh stop "$pg" 2>/dev/null; rm -rf "$pg"
stubs/SqlServer/postgres.sh start "$pg" 54339 || exit 1
dotnet out/sqlserver/SqlServerStandIn.dll --listen 127.0.0.1 --port 1433 \
  --pg "Host=127.0.0.1;Port=54339;Username=postgres" --template src/LoanCenter/Data/TaavonTemp.sql \
  > /tmp/loancenter-test-sqlserver.log 2>&1 &
srv=$!
trap 'kill $srv 2>/dev/null; stubs/SqlServer/postgres.sh stop "$pg"' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
cd out/tests
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" LoanCenter.Tests.dll -noshadow -parallel none -xml "$root/out/test-results.xml" 2>&1 | tee "$root/out/test-output.txt"
cd "$root"
python3 - "$root/out/test-results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    r = ET.parse(sys.argv[1]).getroot()
except Exception as e:
    print("0 passed, 1 failed"); sys.exit(1)
p = f = s = 0
for a in r.iter("assembly"):
    p += int(a.get("passed", 0)); f += int(a.get("failed", 0)) + int(a.get("errors", 0) or 0); s += int(a.get("skipped", 0))
print(f"{p} passed, {f} failed" + (f", {s} skipped" if s else ""))
sys.exit(1 if f or p == 0 else 0)
PY
