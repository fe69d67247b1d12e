#!/usr/bin/env bash
# Installs and starts MariaDB when needed, then creates the database and its user and loads a fresh schema.
set -e
cd "$(dirname "$0")"
DB=${MFWE_DB:-mfwe} USR=${MFWE_USER:-mfwe} PASS=${MFWE_PASSWORD:-mfwe}
if ! command -v mariadbd >/dev/null; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mysqladmin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
mysql -uroot <<SQL
DROP DATABASE IF EXISTS $DB; CREATE DATABASE $DB;
CREATE USER IF NOT EXISTS '$USR'@'localhost' IDENTIFIED BY '$PASS';
CREATE USER IF NOT EXISTS '$USR'@'127.0.0.1' IDENTIFIED BY '$PASS';
GRANT ALL ON $DB.* TO '$USR'@'localhost'; GRANT ALL ON $DB.* TO '$USR'@'127.0.0.1';
SQL
mysql -uroot "$DB" < schema.sql
