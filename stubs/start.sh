#!/bin/sh
# Starts printer_rest as a user would, with its stand-ins: the ordering server stand-in on
# 127.0.0.1:2055 (its log in stubs/server/server.log), the caller-ID device stand-in reading the
# events file $CALLERID_EVENTS, and cmd.exe and http-server on PATH. The program's settings
# my_system and local_server_address are pointed at the stand-in server first.
set -e
cd "$(dirname "$0")/.."
root="$PWD"
exe="$root/src/bin/Debug/net48/printer_rest.exe"
[ -f "$exe" ] || dotnet build src/printer_rest.csproj -nologo -v q
[ -d stubs/server/node_modules ] || (cd stubs/server && npm ci --no-audit --no-fund --silent)
export MONO_IOMAP=all PATH="$root/stubs:$root/stubs/server/node_modules/.bin:$PATH"
export CALLERID_EVENTS="${CALLERID_EVENTS:-/tmp/callerid-events.txt}"
touch "$CALLERID_EVENTS"
config="${XDG_DATA_HOME:-$HOME/.local/share}/printer_rest/printer_rest.exe_Url_$(printf 'file://%s' "$exe" | sha1sum | cut -c1-40)/user.config"
python3 - "$config" <<'PY'
import os, sys, xml.etree.ElementTree as ET
path = sys.argv[1]
os.makedirs(os.path.dirname(path), exist_ok=True)
tree = ET.parse(path) if os.path.exists(path) else ET.ElementTree(ET.fromstring("<configuration><userSettings/></configuration>"))
user = tree.getroot().find("userSettings")
group = user.find("printer_rest.Properties.Settings")
if group is None:
    group = ET.SubElement(user, "printer_rest.Properties.Settings")
for name, value in (("my_system", "local"), ("local_server_address", "http://127.0.0.1:2055")):
    setting = group.find("setting[@name='%s']" % name)
    if setting is None:
        setting = ET.SubElement(group, "setting", name=name, serializeAs="String")
        ET.SubElement(setting, "value")
    setting.find("value").text = value
tree.write(path, encoding="utf-8", xml_declaration=True)
PY
node stubs/server/server.js > stubs/server/server.log 2>&1 &
server=$!
trap 'kill $server' EXIT
if [ -n "$DISPLAY" ]; then mono "$exe"; else xvfb-run -a -s "-screen 0 1280x800x24" mono "$exe"; fi
