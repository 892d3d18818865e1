#!/usr/bin/env bash
# Installs what the program and its tests need from Debian's packages, starts PostgreSQL 15 and
# loads db/schema.sql once. Safe to run again. Run as root.
set -e
cd "$(dirname "$0")"

missing=""
for pkg in postgresql mono-devel libmono-system-windows-forms4.0-cil xvfb; do
    dpkg -s "$pkg" >/dev/null 2>&1 || missing="$missing $pkg"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

pg_lsclusters -h 15 main | grep -q online || pg_ctlcluster 15 main start

if ! runuser -u postgres -- psql -tAc "SELECT 1 FROM pg_database WHERE datname = 'dbwork'" | grep -q 1; then
    runuser -u postgres -- psql -v ON_ERROR_STOP=1 -f - < db/schema.sql
fi
