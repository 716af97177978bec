#!/usr/bin/env bash
# Brings up the module's PostgreSQL database: installs PostgreSQL 15 from Debian's packages if it is
# missing, starts it, and creates the database "lca" (role "lca") afresh from src/schema.sql.
# The connection string the tests and the example use is in LCA_CONNECTION, by default
# Host=localhost;Port=5432;Database=lca;Username=lca;Password=lca.
set -euo pipefail
cd "$(dirname "$0")"

if [ ! -x /usr/lib/postgresql/15/bin/postgres ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
if ! pg_lsclusters -h | grep -q '^15 main '; then
	pg_createcluster 15 main
fi
if ! pg_lsclusters -h | grep -q '^15 main .* online '; then
	pg_ctlcluster 15 main start
fi
for _ in $(seq 30); do pg_isready -q -h localhost && break; sleep 1; done

su postgres -c "psql -q -v ON_ERROR_STOP=1" <<'SQL'
SELECT 'CREATE ROLE lca LOGIN PASSWORD ''lca''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'lca') \gexec
DROP DATABASE IF EXISTS lca WITH (FORCE);
CREATE DATABASE lca OWNER lca;
SQL
PGPASSWORD=lca psql -q -v ON_ERROR_STOP=1 -h localhost -U lca -d lca -f src/schema.sql
