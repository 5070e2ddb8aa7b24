#!/bin/bash
# Installs and starts PostgreSQL, creates the role and database quanlytaisan, loads the schema. Run as root.
set -e
cd "$(dirname "$0")"
if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
service postgresql start
sql() { runuser -u postgres -- psql -tAc "$1"; }
[ -n "$(sql "select 1 from pg_roles where rolname = 'quanlytaisan'")" ] || sql "create role quanlytaisan login password 'quanlytaisan'"
[ -n "$(sql "select 1 from pg_database where datname = 'quanlytaisan'")" ] || sql "create database quanlytaisan owner quanlytaisan"
PGPASSWORD=quanlytaisan PGOPTIONS="-c client_min_messages=warning" psql -h localhost -U quanlytaisan -d quanlytaisan -q -v ON_ERROR_STOP=1 -f src/D___n_Valvilor/Quanlytaisan/Quanlytaisan/Quanlytaisan.sql
