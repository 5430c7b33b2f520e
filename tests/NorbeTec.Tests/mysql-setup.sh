#!/usr/bin/env bash
# Starts the local MariaDB server (Debian's mariadb-server, listening on 127.0.0.1 only) and gives
# the NorbeTec tests their user, the one .ci/run names in VEO_MYSQL_USER / VEO_MYSQL_PASSWORD.
# The tests create the databases they read from NorbeTec's own DDL (Databases.cs).
set -euo pipefail
user="${VEO_MYSQL_USER:-veo}"
password="${VEO_MYSQL_PASSWORD:-veo}"
mariadb -e "SELECT 1" >/dev/null 2>&1 || service mariadb start
mariadb -e "CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$password';
            GRANT ALL PRIVILEGES ON *.* TO '$user'@'127.0.0.1';
            FLUSH PRIVILEGES;"
