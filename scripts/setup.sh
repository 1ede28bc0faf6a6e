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
pg_ctlcluster $cluster start 2>/dev/null || true
