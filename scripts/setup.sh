# Shared by start.sh and test.sh (sourced): installs what is missing, starts PostgreSQL, loads db/ into a
# fresh database "registration", builds the site, and starts fastcgi-mono-server4 on 127.0.0.1:9000.
set -e
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
cd "$ROOT"

missing=""
for tool in curl:curl mono:mono-complete fastcgi-mono-server4:mono-fastcgi-server4 nginx:nginx-light pg_ctlcluster:postgresql; do
    command -v "${tool%%:*}" >/dev/null || missing="$missing ${tool#*:}"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

PG_VERSION="$(ls /etc/postgresql | sort -n | tail -1)"
PG_STARTED=""
if ! pg_ctlcluster "$PG_VERSION" main status >/dev/null 2>&1; then
    pg_ctlcluster "$PG_VERSION" main start
    PG_STARTED=1
fi
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 <<'SQL'
DROP DATABASE IF EXISTS registration;
DO $$ BEGIN
    IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'registration') THEN
        CREATE ROLE registration LOGIN PASSWORD 'registration';
    END IF;
END $$;
CREATE DATABASE registration OWNER registration ENCODING 'UTF8' TEMPLATE template0;
SQL
PGPASSWORD=registration psql -q -v ON_ERROR_STOP=1 -h localhost -U registration -d registration -f db/schema.sql -f db/data.sql

dotnet build src/WebApplication2.csproj

mkdir -p run
fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 > run/fastcgi.log 2>&1 &
FASTCGI_PID=$!
