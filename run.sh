#!/usr/bin/env bash
# Builds the label wizard and starts it here with its stand-ins (bash run.sh), or runs the tests (bash run.sh test).
set -eu
cd "$(dirname "$0")"
rm -f tests/bin/Debug/net48/*.dll.config
dotnet build -nologo -v q
run=$PWD/.run
mkdir -p "$run"
gcc -shared -fPIC -o "$run/libwinspool.Drv.so" stubs/printer/winspool.c
rm -rf "$run/registry" && cp -r stubs/registry "$run/registry"
export LD_LIBRARY_PATH=$run MONO_REGISTRY_PATH=$run/registry ZEBRA_FILE=$run/zebra.epl
install -m 0700 stubs/printer/tofile /usr/lib/cups/backend/tofile
pgrep -x cupsd >/dev/null || cupsd
until lpstat -r >/dev/null 2>&1; do sleep 0.2; done
lpadmin -p Zebra -E -v "tofile:$ZEBRA_FILE" -m raw 2>/dev/null
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll &
trap "kill $!" EXIT
until (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; do sleep 0.2; done
if [ "${1:-}" = test ]; then
	xvfb-run -a dotnet test tests --no-build
else
	cd src/bin/Debug/net48
	if [ -n "${DISPLAY:-}" ]; then mono AssistenteParaGeracaoDeEtiquetas.exe; else xvfb-run -a mono AssistenteParaGeracaoDeEtiquetas.exe; fi
fi
