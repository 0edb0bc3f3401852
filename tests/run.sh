#!/bin/sh
# Builds the program, its stand-ins and the tests, then runs the tests under mono and Xvfb in a
# fresh home folder (the program's settings and cache live there).
set -e
cd "$(dirname "$0")/.."
(cd stubs/server && npm ci --no-audit --no-fund --silent)
if command -v lpadmin >/dev/null; then
  pgrep cupsd >/dev/null || cupsd
  for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r >/dev/null 2>&1 && break; sleep 1; done
  for p in PDF1 PDF2 PDF3; do lpadmin -p $p -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null; done
fi
dotnet build tests/printer_rest.Tests.csproj -nologo -v q
# The runner gets the program's unhandled-exception policy (see src/App.config).
rm -rf tests/bin/runner && cp -r "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" tests/bin/runner
sed -i 's|<runtime>|<runtime><legacyUnhandledExceptionPolicy enabled="1" />|' tests/bin/runner/xunit.console.exe.config
runner="$PWD/tests/bin/runner/xunit.console.exe"
export CUPS_PDF_DIR="$(getent passwd "$(id -un)" | cut -d: -f6)/PDF"
export HOME="$(mktemp -d)" MONO_IOMAP=all PATH="$PWD/stubs:$PWD/stubs/server/node_modules/.bin:$PATH"
xvfb-run -a -s "-screen 0 1280x800x24" mono "$runner" tests/bin/Debug/net48/printer_rest.Tests.dll -parallel none -noshadow "$@"
