#!/usr/bin/env bash
# Start: PostgreSQL (database weborder made from Model/schema.sql and stubs/seed.sql when new), the stand-in
# web store (stubs/StoreServer on 127.0.0.1:8089), then the program under Mono.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v pg_ctlcluster >/dev/null || [ ! -e /usr/share/ppd/cups-pdf ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-devel postgresql xvfb xauth cups printer-driver-cups-pdf >/dev/null
fi
pg_ctlcluster 15 main start 2>/dev/null || true
# a PDF printer for the reports' Print and Print Preview: CUPS with cups-pdf, files written to ~/PDF
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r | grep -qx "scheduler is running"; do sleep 0.2; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF
su postgres -c "psql -qc \"DO \\\$\\\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'weborder') THEN CREATE ROLE weborder LOGIN SUPERUSER PASSWORD 'weborder'; END IF; END \\\$\\\$;\""
export PGPASSWORD=weborder
if ! psql -h 127.0.0.1 -U weborder -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = 'weborder'" | grep -q 1; then
    psql -h 127.0.0.1 -U weborder -d postgres -qc "CREATE DATABASE weborder"
    psql -h 127.0.0.1 -U weborder -d weborder -v ON_ERROR_STOP=1 -q -f Model/schema.sql -f stubs/seed.sql
fi
dotnet build src/WebOrderModule.csproj -v q -nologo && dotnet build stubs/StoreServer/StoreServer.csproj -v q -nologo
mono stubs/StoreServer/bin/Debug/net48/StoreServer.exe 8089 >/dev/null &
trap 'kill $! 2>/dev/null' EXIT
# Point the ping host and the Api2Cart address at this machine: Mono keeps user settings in user.config under a
# folder named by the SHA-1 of the program's file URL; it is written only on the first start.
exe="$PWD/src/bin/Debug/net48/WebOrderModule.exe"
cfg="$HOME/.local/share/WebOrderModule/WebOrderModule.exe_Url_$(printf 'file://%s' "$exe" | sha1sum | cut -c1-40)"
if [ ! -e "$cfg/user.config" ]; then
    mkdir -p "$cfg"
    cat > "$cfg/user.config" <<XML
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <configSections>
    <sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">
      <section name="WebOrderModule.Settings.ProgramSettings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" />
      <section name="WebOrderModule.Settings.WelvoliaSettings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" requirePermission="false" />
    </sectionGroup>
  </configSections>
  <userSettings>
    <WebOrderModule.Settings.ProgramSettings><setting name="PingHost" serializeAs="String"><value>127.0.0.1</value></setting><setting name="CurrentStoreNum" serializeAs="String"><value>1</value></setting></WebOrderModule.Settings.ProgramSettings>
    <WebOrderModule.Settings.WelvoliaSettings><setting name="Api2CartUrl" serializeAs="String"><value>http://127.0.0.1:8089/v1.0/</value></setting></WebOrderModule.Settings.WelvoliaSettings>
  </userSettings>
</configuration>
XML
fi
MONO_IOMAP=all mono "$exe"
