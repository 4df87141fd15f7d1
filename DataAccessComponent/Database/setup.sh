#!/usr/bin/env bash
# Starts MariaDB (the SQL Server stand-in) when it is not running, creates the radstudio database and
# its user on this machine, and loads RADStudio.sql afresh. Run as root (Debian's unix-socket root).
set -euo pipefail
cd "$(dirname "$0")"
if ! mysqladmin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe --user=mysql >/dev/null 2>&1 &)
  for _ in $(seq 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql -u root <<'SQL'
CREATE DATABASE IF NOT EXISTS radstudio;
CREATE USER IF NOT EXISTS 'radstudio'@'localhost' IDENTIFIED BY 'radstudio';
GRANT ALL PRIVILEGES ON radstudio.* TO 'radstudio'@'localhost';
SQL
mysql -u root radstudio < RADStudio.sql
