#!/usr/bin/env bash
# Starts, on 127.0.0.1, the services the program and its tests use, unless they already answer:
# MariaDB on port 3306 (own data dir), with the user the App.config connection strings name.
set -eu
DATA="${JALVENOR_DATA:-$HOME/.jalvenor}"
mkdir -p "$DATA"

if ! mysql --protocol=tcp -h 127.0.0.1 -P 3306 -u jalvenor -pjalvenor -e "SELECT 1" >/dev/null 2>&1; then
  if [ ! -d "$DATA/mariadb/mysql" ]; then
    mysql_install_db --user=root --datadir="$DATA/mariadb" >"$DATA/mariadb-install.log" 2>&1
  fi
  (mysqld --user=root --datadir="$DATA/mariadb" --socket="$DATA/mariadb.sock" --port=3306 \
      --bind-address=127.0.0.1 >"$DATA/mariadb.log" 2>&1 &)
  for _ in $(seq 60); do mysqladmin --socket="$DATA/mariadb.sock" ping >/dev/null 2>&1 && break; sleep 1; done
  mysql --socket="$DATA/mariadb.sock" -u root -e "CREATE USER IF NOT EXISTS 'jalvenor'@'127.0.0.1' IDENTIFIED BY 'jalvenor';
    CREATE USER IF NOT EXISTS 'jalvenor'@'localhost' IDENTIFIED BY 'jalvenor';
    GRANT ALL ON *.* TO 'jalvenor'@'127.0.0.1'; GRANT ALL ON *.* TO 'jalvenor'@'localhost';"
fi

# S3 stand-in on port 4569: the image's moto_server (its missing flask_cors module is stubs/moto/flask_cors.py),
# in memory; the report templates of src/templates are put in its bucket on every start.
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
answers() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
if ! answers 4569; then
  (PYTHONPATH="$ROOT/stubs/moto" moto_server -H 127.0.0.1 -p 4569 >"$DATA/s3.log" 2>&1 &)
  for _ in $(seq 30); do answers 4569 && break; sleep 1; done
fi
python3 - "$ROOT/src/templates" <<'PY'
import boto3, os, sys
s3 = boto3.client("s3", endpoint_url="http://127.0.0.1:4569", region_name="us-east-1",
                  aws_access_key_id="jalvenor", aws_secret_access_key="jalvenor")
if "jalvenor" not in [b["Name"] for b in s3.list_buckets()["Buckets"]]:
    s3.create_bucket(Bucket="jalvenor")
for nome in os.listdir(sys.argv[1]):
    s3.upload_file(os.path.join(sys.argv[1], nome), "jalvenor", nome)
PY

# SMTP stand-in on port 2525: prints each message it gets to $DATA/smtp.log.
if ! answers 2525; then
  (python3 -u -m smtpd -n -c DebuggingServer 127.0.0.1:2525 >>"$DATA/smtp.log" 2>&1 &)
  for _ in $(seq 10); do answers 2525 && break; sleep 1; done
fi

# PDF-check stand-in (URL_PDFCHECK) on port 4571: answers OK only for an upload pdfinfo can open.
if ! answers 4571; then
  (python3 -u "$ROOT/stubs/pdfcheck/pdfcheck.py" 4571 >"$DATA/pdfcheck.log" 2>&1 &)
  for _ in $(seq 10); do answers 4571 && break; sleep 1; done
fi
