#!/bin/bash
# Starts the site on a fresh sample database, runs the tests in tests/ against it, and stops what it started.
source "$(dirname "$0")/setup.sh"
nginx -p "$ROOT/" -c conf/nginx.conf &
NGINX_PID=$!
trap 'kill $NGINX_PID $FASTCGI_PID; [ -z "$PG_STARTED" ] || pg_ctlcluster "$PG_VERSION" main stop' EXIT
curl -sf -o /dev/null --retry 30 --retry-connrefused --retry-delay 1 http://127.0.0.1:8080/WebForm1.aspx
dotnet test tests/
