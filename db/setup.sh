#!/usr/bin/env bash
# Starts the local PostgreSQL (Debian's cluster) and gives the program its database.
# usage: db/setup.sh [NAME]   NAME (default obritix) is the role, its password and its database;
#        the database is made and loaded with src/schema.sql when it doesn't exist yet.
#        db/setup.sh --fresh NAME drops it first (the tests use a fresh obritix_test).
set -euo pipefail
fresh=0
if [ "${1:-}" = "--fresh" ]; then fresh=1; shift; fi
name=${1:-obritix}
here=$(cd "$(dirname "$0")/.." && pwd)
cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1" "$2}')
if [ -z "$cluster" ]; then
  pg_createcluster 15 main >/dev/null
  cluster="15 main"
fi
# a server that ended with its machine leaves its socket's lock file, naming a pid another process may hold now
if pg_lsclusters -h | awk 'NR==1 {exit $4 != "down"}'; then rm -f /var/run/postgresql/.s.PGSQL.*; fi
pg_ctlcluster $cluster start 2>/dev/null || true
psql_admin() { su postgres -c "psql -X -q -v ON_ERROR_STOP=1 $*"; }
for i in $(seq 30); do su postgres -c "psql -X -qAtc 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
if [ "$fresh" = 1 ]; then psql_admin "-c 'drop database if exists $name'"; fi
psql_admin "-c \"do \\\$\\\$ begin if not exists (select from pg_roles where rolname = '$name') then create role $name login password '$name'; end if; end \\\$\\\$\""
if [ -z "$(su postgres -c "psql -X -qAtc \"select 1 from pg_database where datname = '$name'\"")" ]; then
  psql_admin "-c 'create database $name owner $name encoding UTF8 template template0'"
  PGPASSWORD=$name psql -X -q -v ON_ERROR_STOP=1 -h localhost -U "$name" -d "$name" -f "$here/src/schema.sql"
fi
