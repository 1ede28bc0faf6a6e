#!/usr/bin/env bash
# Installs what is missing (Mono, PostgreSQL) and starts the local database server.
set -euo pipefail
cd "$(dirname "$0")/.."

missing=()
command -v mono >/dev/null 2>&1 || missing+=(mono-complete)
command -v pg_ctlcluster >/dev/null 2>&1 || missing+=(postgresql)
if [ ${#missing[@]} -gt 0 ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi

cluster=$(pg_lsclusters -h | awk 'NR==1 {print $1" "$2}')
pg_ctlcluster $cluster start >/dev/null 2>&1 || true

# The role and database that the settings name, and the schema, loaded afresh.
su postgres -c "psql -q -tc \"select 1 from pg_roles where rolname = 'welririx'\"" | grep -q 1 \
	|| su postgres -c "psql -q -c \"create role welririx login createdb password 'welririx'\""
su postgres -c "psql -q -tc \"select 1 from pg_database where datname = 'welririx'\"" | grep -q 1 \
	|| su postgres -c "createdb -O welririx welririx"
PGPASSWORD=welririx PGOPTIONS=--client-min-messages=warning psql -q -h 127.0.0.1 -U welririx -d welririx -v ON_ERROR_STOP=1 -f src/Database/schema.sql
