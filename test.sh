#!/usr/bin/env bash
# Builds, starts the site for the tests, runs them and stops what it started; exits with the tests' status.
root=$(cd "$(dirname "$0")" && pwd)
export PORT=${TEST_PORT:-8081} RUN_DIR=${TMPDIR:-/tmp}/exchange-office-test
export SITE_URL=http://127.0.0.1:$PORT/
export DB_FILE=$RUN_DIR/ma5zen.db DB_FRESH=1 NTLM_USER_FILE=$RUN_DIR/ntlm_user
"$root/start.sh" || { "$root/start.sh" stop; exit 1; }
dotnet test "$root/tests" --no-build
status=$?
"$root/start.sh" stop
exit $status
