#!/usr/bin/env bash
# Starts the stand-ins this project's tests and runs need instead of Microsoft SQL Server:
#  - MariaDB with its own data folder, on 127.0.0.1:3307 (user hovedopgave / hovedopgave), with db/HovedOpgave.sql
#    loaded into a fresh database HovedOpgave each time (HOVEDOPGAVE_SQL names another script);
#  - the TDS stand-in stubs/SqlServer on 127.0.0.1:1433, which hands SqlClient's requests on to that MariaDB.
# Idempotent: running it again reloads the database and restarts the stand-in, leaving one server of each kind.
# Data, sockets and logs: ${HOVEDOPGAVE_DATA:-${TMPDIR:-/tmp}/hovedopgave-mariadb}. Runs as root.
set -euo pipefail
here=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
data=${HOVEDOPGAVE_DATA:-${TMPDIR:-/tmp}/hovedopgave-mariadb}
sql=${HOVEDOPGAVE_SQL:-$here/../db/HovedOpgave.sql}
sock=$data/mariadb.sock
mkdir -p "$data"

up() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
wait_for() { for _ in $(seq 1 "$2"); do up "$1" && return 0; sleep 0.5; done; echo "port $1 does not answer; see $data/*.log" >&2; return 1; }
# A pid file left by an ended session may name another process by now: the command line must match too.
alive() { [ -f "$1" ] && grep -qa "$2" "/proc/$(cat "$1")/cmdline" 2>/dev/null; }

# --- MariaDB ---
if [ ! -d "$data/db/mysql" ]; then
  mariadb-install-db --no-defaults --user=root --datadir="$data/db" --auth-root-authentication-method=socket \
    > "$data/install.log" 2>&1
fi
if ! alive "$data/mariadb.pid" mariadbd; then
  setsid mariadbd --no-defaults --user=root --datadir="$data/db" --socket="$sock" --pid-file="$data/mariadb.pid" \
    --port=3307 --bind-address=127.0.0.1 --skip-name-resolve \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_danish_ci \
    --log-error="$data/mariadb.log" < /dev/null > /dev/null 2>&1 &
  wait_for 3307 120
fi
root() { mariadb --no-defaults --socket="$sock" -uroot --default-character-set=utf8mb4 "$@"; }
root -e "CREATE USER IF NOT EXISTS 'hovedopgave'@'%' IDENTIFIED BY 'hovedopgave';
         GRANT ALL PRIVILEGES ON *.* TO 'hovedopgave'@'%';"
{
  echo "DROP DATABASE IF EXISTS HovedOpgave; CREATE DATABASE HovedOpgave; USE HovedOpgave;"
  if [ -f "$sql" ]; then cat "$sql"; else echo "start.sh: $sql is missing; HovedOpgave is empty" >&2; fi
} | root

# --- TDS stand-in ---
dotnet build "$here/SqlServer/SqlServer.csproj" -c Release -nologo -v q > "$data/sqlserver-build.log" 2>&1 \
  || { cat "$data/sqlserver-build.log" >&2; exit 1; }
if alive "$data/sqlserver.pid" SqlServer.dll; then
  kill "$(cat "$data/sqlserver.pid")"
  for _ in $(seq 1 20); do up 1433 || break; sleep 0.25; done
fi
setsid dotnet "$here/SqlServer/bin/Release/net10.0/SqlServer.dll" 127.0.0.1:1433 \
  < /dev/null >> "$data/sqlserver.log" 2>&1 &
echo $! > "$data/sqlserver.pid"
wait_for 1433 60
echo "MariaDB on 127.0.0.1:3307 and the SQL Server stand-in on 127.0.0.1:1433 are running (logs in $data)"
