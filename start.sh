#!/bin/bash
# Starts the program with what it needs from stubs/: PostgreSQL, the stand-in SQL Server, the SMS stand-in, then LoanCenter.exe
# from its output folder (out/app) on the current DISPLAY, or under Xvfb when there is none.
set -u
cd "$(dirname "$0")"
root=$(pwd)
export LANG=C.UTF-8 MONO_IOMAP=all
dotnet build stubs/SqlServer/SqlServer.csproj -c Release -o out/sqlserver -v:q -nologo || exit 1
dotnet build stubs/SmsService/SmsService.csproj -c Release -o out/smsservice -v:q -nologo || exit 1
dotnet build LoanCenter.csproj -c Release -o out/app -v:q -nologo || exit 1
pg=/tmp/loancenter-pg
stubs/SqlServer/postgres.sh start "$pg" 54329 || exit 1
dotnet out/sqlserver/SqlServerStandIn.dll --listen 127.0.0.1 --port 1433 \
  --pg "Host=127.0.0.1;Port=54329;Username=postgres" --template src/LoanCenter/Data/TaavonTemp.sql \
  > /tmp/loancenter-sqlserver.log 2>&1 &
srv=$!
dotnet out/smsservice/SmsServiceStandIn.dll --port 8732 --store out/sms-store.json \
  --account '<SMS_USERNAME>:<SMS_PASSWORD>:1000' > /tmp/loancenter-sms.log 2>&1 &
sms=$!
trap 'kill $srv $sms 2>/dev/null; "$root/stubs/SqlServer/postgres.sh" stop "$pg"' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
cd out/app
if [ -n "${DISPLAY:-}" ]; then mono LoanCenter.exe; else xvfb-run -a -s "-screen 0 1280x1024x24" mono LoanCenter.exe; fi
