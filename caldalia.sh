#!/usr/bin/env bash
# Sets up CaldaLia on a Debian machine (Mono, Xvfb, PostgreSQL, the stand-ins), builds it, then
#   bash caldalia.sh test    runs the tests under Xvfb
#   bash caldalia.sh start   starts the viewer (in $DISPLAY, or in a new Xvfb)
#   bash caldalia.sh stop    stops the SQL Server stand-in
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
OUT=$ROOT/CaldaLia/bin/Debug/net48
mkdir -p build

if [ "${1:-}" = stop ]; then
  [ -f build/sqlserver.pid ] && kill "$(cat build/sqlserver.pid)" 2>/dev/null || true
  rm -f build/sqlserver.pid
  [ -f build/pg.started ] && pg_ctlcluster "$(cat build/pg.started)" main stop || true
  rm -f build/pg.started
  exit 0
fi

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v pg_ctlcluster >/dev/null || ! [ -e /usr/lib/libgdiplus.so ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete libgdiplus xvfb xauth postgresql >/dev/null
fi

# PostgreSQL with the SCA database (schema and sample data laid anew).
PG=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_isready -q -h 127.0.0.1; then pg_ctlcluster "$PG" main start && echo "$PG" > build/pg.started; fi
until pg_isready -q -h 127.0.0.1; do sleep 0.5; done
if ! su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'sca'\"" | grep -q 1; then
  su postgres -c "psql -qc \"CREATE ROLE sca LOGIN PASSWORD 'sca'\" && createdb -O sca sca"
fi
export PGPASSWORD=sca
psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U sca -d sca -f stubs/SqlServer/schema.sql -f stubs/SqlServer/sample.sql 2>&1 | grep -v NOTICE || true

dotnet build -v q -nologo CaldaLia.sln
dotnet build -v q -nologo stubs/Dpapi -o build/dpapi
cp build/dpapi/DpapiStandIn.dll "$OUT"/
cp build/dpapi/DpapiStandIn.dll Tests/bin/Debug/net48/
dotnet build -v q -nologo stubs/SqlServer -o build/sqlserver

# Mono configuration folder whose machine.config points DataProtectionConfigurationProvider at the stand-in.
rm -rf build/monocfg && mkdir -p build/monocfg && cp -r /etc/mono build/monocfg/mono
sed -i 's/type="System.Configuration.DpapiProtectedConfigurationProvider, [^"]*"/type="DpapiStandIn.DpapiProtectedConfigurationProvider, DpapiStandIn"/' build/monocfg/mono/4.5/machine.config
export MONO_CFG_DIR=$ROOT/build/monocfg PATH=$ROOT/stubs/notepad:$PATH

# The SQL Server stand-in on 127.0.0.1:1433.
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  nohup dotnet build/sqlserver/SqlServerStandIn.dll 1433 > build/sqlserver.log 2>&1 &
  echo $! > build/sqlserver.pid
  until (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; do sleep 0.5; done
fi

x() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi; }
case "${1:-}" in
  test)
    cd Tests/bin/Debug/net48
    status=0
    x timeout 1200 mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" CaldaLia.Tests.dll -parallel none | tee "$ROOT/build/tests.log" || status=$?
    # The xunit summary as the plain closing line: "N passed, N failed".
    sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$ROOT/build/tests.log" |
      { read -r total errors failed skipped && echo "tests: $((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"; }
    exit $status ;;
  start)
    cd "$OUT"
    x mono CaldaLia.exe ;;
esac
