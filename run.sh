#!/usr/bin/env bash
# The project's one command, on Debian as root:
#   bash run.sh test    installs what is missing, starts PostgreSQL and CUPS, creates the test database, builds, runs every test under Xvfb
#   bash run.sh start   the same up to the build, creates the host database where it is missing, then runs Host.exe under Mono
set -euo pipefail
cd "$(dirname "$0")"
what=${1:-test}

need=()
for package in mono-devel libgdiplus xvfb xauth postgresql xdg-utils cups printer-driver-cups-pdf; do
  dpkg -s "$package" >/dev/null 2>&1 || need+=("$package")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi

# PostgreSQL stands in for the host's SQL Server.
read -r version cluster _ < <(pg_lsclusters -h | head -n 1)
pg_ctlcluster "$version" "$cluster" start >/dev/null 2>&1 || true
until pg_isready -q -h localhost; do sleep 1; done
sql() { su postgres -c "psql -qtAc \"$1\""; }
[ "$(sql "SELECT 1 FROM pg_roles WHERE rolname = 'brarovo'")" = 1 ] || sql "CREATE ROLE brarovo LOGIN PASSWORD 'brarovo'"
database() {
  if [ "$(sql "SELECT 1 FROM pg_database WHERE datname = '$1'")" != 1 ]; then
    sql "CREATE DATABASE $1 OWNER brarovo ENCODING 'UTF8' TEMPLATE template0"
    PGPASSWORD=brarovo psql -q -h localhost -U brarovo -d "$1" -v ON_ERROR_STOP=1 -f stubs/NASA/schema.sql
  fi
}

# The print preview needs a printer: CUPS with its PDF printer.
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r | grep -qx "scheduler is running"; do sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null; lpadmin -d PDF; }

dotnet build Brarovo.slnx -nologo -v q
case "$what" in
  test)
    database brarovo_test
    xvfb-run -a -s "-screen 0 1280x1024x24" timeout 20m dotnet test Brarovo.slnx --no-build -nologo ;;
  start)
    database brarovo
    cd stubs/Host/bin/Debug/net48
    if [ -n "${DISPLAY:-}" ]; then exec mono Host.exe; fi
    echo "No DISPLAY: the form opens on a virtual display (Xvfb)."
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono Host.exe ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
