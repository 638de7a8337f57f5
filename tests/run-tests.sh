#!/bin/bash
# Builds the program, the stand-in SQL Server and SMS service and the tests, then runs each test class under Mono and
# Xvfb on a database of its own: a fresh PostgreSQL and stand-in SQL Server on this machine for every class. Ends with
# the line "N passed, N failed".
# Optional: LOANCENTER_SQL_PORT (default 1433), LOANCENTER_PG_PORT (54339), LOANCENTER_PG_DIR, LOANCENTER_OUT (out),
# LOANCENTER_SMS_PORT (8732, where the SMS tests start their service), and test class names (e.g. StartTests) as
# arguments to run only those.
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
dotnet build stubs/SmsService/SmsService.csproj -c Release -o "$out/smsservice" -v:q -nologo || exit 1
dotnet build tests/LoanCenter.Tests/LoanCenter.Tests.csproj -c Release -o "$out/tests" -v:q -nologo || exit 1
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
classes=${*:-$(grep -ho "public class [A-Za-z]*Tests\b" tests/LoanCenter.Tests/*.cs | awk '{print $3}' | sort -u)}
rm -f "$out"/results-*.xml "$out/test-output.txt"
srv=
stop() { [ -n "$srv" ] && kill $srv 2>/dev/null; wait $srv 2>/dev/null; srv=; stubs/SqlServer/postgres.sh stop "$pg" 2>/dev/null; }
trap stop EXIT
for c in $classes; do
  stop; rm -rf "$pg"
  stubs/SqlServer/postgres.sh start "$pg" "$pgport" || exit 1
  dotnet "$out/sqlserver/SqlServerStandIn.dll" --listen 127.0.0.1 --port "$sqlport" \
    --pg "Host=127.0.0.1;Port=$pgport;Username=postgres" --template src/LoanCenter/Data/TaavonTemp.sql \
    >> "$out/sqlserver.log" 2>&1 &
  srv=$!
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$sqlport) 2>/dev/null && break; sleep 0.2; done
  rm -f "$out/tests/common.info" "$out/tests/"User_*.info
  (cd "$out/tests" && timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" LoanCenter.Tests.dll -noshadow \
    -parallel none -class "LoanCenter.Tests.$c" -xml "$out/results-$c.xml" 2>&1 | tee -a "$out/test-output.txt")
done
python3 - "$out" $classes <<'PY'
import sys, os, xml.etree.ElementTree as ET
out, classes = sys.argv[1], sys.argv[2:]
p = f = s = 0
for c in classes:
    try:
        r = ET.parse(os.path.join(out, "results-%s.xml" % c)).getroot()
    except Exception:
        print("%s: no result (crashed or timed out)" % c); f += 1; continue
    for a in r.iter("assembly"):
        p += int(a.get("passed", 0)); f += int(a.get("failed", 0)) + int(a.get("errors", 0) or 0); s += int(a.get("skipped", 0))
print(f"{p} passed, {f} failed" + (f", {s} skipped" if s else ""))
sys.exit(1 if f or p == 0 else 0)
PY
