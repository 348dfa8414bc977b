#!/usr/bin/env bash
# Creates the company database and the sample firm's database (firm 001, year 2026) afresh, with
# their sample data, on the Firebird server at 127.0.0.1:3050. Firebird on Linux keeps the
# backslashes that the program puts into paths, so with PremiumPath <folder>/restaurant the files
# are "restaurant\COMPANY.FDB" and "restaurant\001\2026\ISYS.FDB" inside the folder.
# Usage: bash db/create.sh [folder]   (default /var/lib/firebird/3.0/data, which Firebird may write)
set -e
here=$(cd "$(dirname "$0")" && pwd)
base="${1:-/var/lib/firebird/3.0/data}/restaurant"
create() {
  rm -f "$1"
  { echo "CREATE DATABASE '127.0.0.1:$1' USER 'SYSDBA' PASSWORD 'masterkey' DEFAULT CHARACTER SET WIN1254;"; cat "$2"; } | isql-fb -ch UTF8 -q -b
}
create "$base\\COMPANY.FDB" "$here/company.sql"
create "$base\\001\\2026\\ISYS.FDB" "$here/isys.sql"
