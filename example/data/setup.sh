#!/bin/sh
# Makes report.db from report.sql, encrypted with the password ReportDataHelper opens it with.
set -e
cd "$(dirname "$0")"
rm -f report.db
{ echo "PRAGMA key = 'DB_PASSWORD_PLACEHOLDER';"; cat report.sql; } | sqlcipher report.db >/dev/null
