#!/bin/bash
# Builds the program, the stand-in SQL Server and the tests, starts PostgreSQL and the stand-in on this
# machine, runs the tests under Mono and Xvfb, and ends with the line "N passed, N failed".
# Optional: LOANCENTER_SQL_PORT (default 1433), LOANCENTER_PG_PORT (54339), LOANCENTER_PG_DIR, LOANCENTER_OUT (out),
# and xunit's own arguments (e.g. -class LoanCenter.Tests.StartTests) after the command.
set -u
cd "$(dirname "$0")/.."
root=$(pwd)
pg=${LOANCENTER_PG_DIR:-/tmp/loancenter-test-pg}
pgport=${LOANCENTER_PG_PORT:-54339}
sqlport=${LOANCENTER_SQL_PORT:-1433}
out=${LOANCENTER_OUT:-out}
case "$out" in /*) ;; *) out="$root/$out" ;; esac
export LANG=C.UTF-8 MONO_IOMAP=all MONO_ENV_OPTIONS=--debug
[ "$sqlport" = 1433 ] || export LOANCENTER_SQLSERVER="127.0.0.1,$sqlport"
dotnet build stubs/SqlServer/SqlServer.csproj -c Release -o "$out/sqlserver" -v:q -nologo || exit 1
dotnet build tests/LoanCenter.Tests/LoanCenter.Tests.csproj -c Release -o "$out/tests" -v:q -nologo || exit 1
stubs/SqlServer/postgres.sh stop "$pg" 2>/dev/null; rm -rf "$pg"
stubs/SqlServer/postgres.sh start "$pg" "$pgport" || exit 1
dotnet "$out/sqlserver/SqlServerStandIn.dll" --listen 127.0.0.1 --port "$sqlport" \
  --pg "Host=127.0.0.1;Port=$pgport;Username=postgres" --template src/LoanCenter/Data/TaavonTemp.sql \
  > "$pg.sqlserver.log" 2>&1 &
srv=$!
trap 'kill $srv 2>/dev/null; stubs/SqlServer/postgres.sh stop "$pg"' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$sqlport) 2>/dev/null && break; sleep 0.2; done
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
(cd "$out/tests" && xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" LoanCenter.Tests.dll -noshadow -parallel none \
  -xml "$out/test-results.xml" "$@" 2>&1 | tee "$out/test-output.txt")
python3 - "$out/test-results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    r = ET.parse(sys.argv[1]).getroot()
except Exception:
    print("0 passed, 1 failed"); sys.exit(1)
p = f = s = 0
for a in r.iter("assembly"):
    p += int(a.get("passed", 0)); f += int(a.get("failed", 0)) + int(a.get("errors", 0) or 0); s += int(a.get("skipped", 0))
print(f"{p} passed, {f} failed" + (f", {s} skipped" if s else ""))
sys.exit(1 if f or p == 0 else 0)
PY
