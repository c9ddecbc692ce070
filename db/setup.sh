#!/usr/bin/env bash
# Starts PostgreSQL and, when missing, creates the role and the database "fennotra"
# from schema.sql and seed.sql. With --reset the database is dropped and made again.
set -e
cd "$(dirname "$0")"
comopg() { if [ "$(id -u)" = 0 ]; then su postgres -c "$1"; else sudo -u postgres sh -c "$1"; fi; }
service postgresql start >/dev/null 2>&1 || true
until pg_isready -h 127.0.0.1 -q; do sleep 1; done
[ "$1" = "--reset" ] && comopg "dropdb --if-exists fennotra"
if [ -z "$(comopg "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='fennotra'\"")" ]; then
  comopg "psql -q -c \"CREATE ROLE fennotra LOGIN PASSWORD 'fennotra'\""
fi
if [ -z "$(comopg "psql -tAc \"SELECT 1 FROM pg_database WHERE datname='fennotra'\"")" ]; then
  comopg "createdb -O fennotra fennotra"
  PGPASSWORD=fennotra psql -h 127.0.0.1 -U fennotra -d fennotra -v ON_ERROR_STOP=1 -q -f schema.sql -f seed.sql
fi
