#!/usr/bin/env bash
# The project's two commands: `bash run.sh test` builds everything and runs the tests,
# (extra arguments go to the xunit runner, e.g. -class NAME),
# `bash run.sh start` builds everything and starts the example host with the add-in.
# Both first install what is missing (Debian: mono-complete, xvfb, xauth, postgresql),
# start a local PostgreSQL cluster if none runs and load src/Database/*.sql into a new database.
set -euo pipefail
cd "$(dirname "$0")"
mode="${1:-test}"

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
command -v xauth >/dev/null || need+=(xauth)
ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
if [ ${#need[@]} -gt 0 ]; then
  SUDO=""; [ "$(id -u)" -eq 0 ] || SUDO=sudo
  $SUDO env DEBIAN_FRONTEND=noninteractive apt-get update -qq
  $SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

# PostgreSQL on this machine, with the database that the connection setting names.
export BRARIVAN_DB_NAME="${BRARIVAN_DB_NAME:-brarivan}"
export BRARIVAN_CONNECTION="${BRARIVAN_CONNECTION:-Host=localhost;Username=brarivan;Password=brarivan;Database=$BRARIVAN_DB_NAME}"
if ! pg_lsclusters -h 2>/dev/null | grep -q online; then
  cluster=$(pg_lsclusters -h | head -1 | awk '{print $1" "$2}')
  if [ -z "$cluster" ]; then
    ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
    pg_createcluster "$ver" main >/dev/null
    cluster="$ver main"
  fi
  pg_ctlcluster $cluster start
fi
asdb() { su postgres -c "psql -v ON_ERROR_STOP=1 -q $*"; }
asdb "-c \"DO \\\$\\\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname='brarivan') THEN CREATE ROLE brarivan LOGIN PASSWORD 'brarivan'; END IF; END \\\$\\\$;\""
asdb "-c 'DROP DATABASE IF EXISTS \"$BRARIVAN_DB_NAME\" WITH (FORCE)'"
asdb "-c 'CREATE DATABASE \"$BRARIVAN_DB_NAME\" OWNER brarivan'"
for f in src/Database/*.sql; do
  [ -e "$f" ] || continue
  PGPASSWORD=brarivan psql -h localhost -U brarivan -d "$BRARIVAN_DB_NAME" -v ON_ERROR_STOP=1 -q -f "$f"
done

export MONO_IOMAP=all
dotnet build tests -nologo -v q
dotnet build example -nologo -v q
run_gui() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a "$@"; fi; }
case "$mode" in
  test)
    runner=$(ls "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
    cd tests/bin/Debug/net48
    # Mono's WinForms under Xvfb now and then dies of a native fault (a signal, exit code 128 and up)
    # that has nothing to do with a test; the run is then made once more. Failed tests end it at once.
    for attempt in 1 2; do
      rc=0
      run_gui mono "$runner" BrariVan.Application.TechnicianClient.AddIn.Inventory.Tests.dll -parallel none -noappdomain "${@:2}" || rc=$?
      [ "$rc" -lt 128 ] && break
      echo "The test run died of signal $((rc - 128)); running it again." >&2
    done
    exit "$rc"
    ;;
  start)
    cd example/bin/Debug/net48
    run_gui mono BrariVan.TechnicianClient.Example.exe
    ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
