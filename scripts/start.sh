#!/bin/bash
# Serves http://127.0.0.1:8080/WebForm1.aspx in the foreground on a fresh sample database; Ctrl-C stops it.
source "$(dirname "$0")/setup.sh"
trap 'kill $FASTCGI_PID' EXIT
echo "http://127.0.0.1:8080/WebForm1.aspx"
nginx -p "$ROOT/" -c conf/nginx.conf
