#!/usr/bin/env bash
# Makes sure the MariaDB server runs on this machine and holds the database and user that the
# program's ConnectionString setting names. Safe to run again. Needs root (Debian's mariadb-server).
set -euo pipefail
if ! mysqladmin ping >/dev/null 2>&1; then
	service mariadb start
fi
for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS sdbees_dbtest;
CREATE USER IF NOT EXISTS 'sdbees'@'localhost' IDENTIFIED BY 'sdbees';
GRANT ALL ON sdbees_dbtest.* TO 'sdbees'@'localhost';
SQL
