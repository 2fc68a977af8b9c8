#!/bin/bash
# Builds the program and its tests, starts the SQL Server stand-in with a fresh company database, then runs the
# tests under Mono (in a virtual display when none is set).
set -e
cd "$(dirname "$0")"
. stubs/SqlServer/servidor.sh
dotnet build stubs/SqlServer -nologo -v q
dotnet build tests/Sistema_Presupuesto.Tests.csproj -nologo -v q
SALIDA=tests/bin/Debug/net48
PKGS=${NUGET_PACKAGES:-$HOME/.nuget/packages}
cp "$PKGS"/xunit.runner.console/2.9.3/tools/net48/* "$SALIDA"/
cp bin/Debug/net48/Sistema_Presupuesto.exe.config bin/Debug/net48/*.so "$SALIDA"/
export SP_DATOS=$(mktemp -d) SP_SERVIDOR=127.0.0.1,${SP_PUERTO:-14330} SP_USUARIO=sa SP_CLAVE=Prueba.123 SP_EMPRESA=${SP_EMPRESA:-EmpresaPrueba}
# the test company's folder in the accounting system's stand-in starts empty, as its database does
rm -rf "$HOME/Contpaqi/$SP_EMPRESA"
iniciar_servidor "${SP_SERVIDOR#*,}" "$SP_DATOS" "$SP_USUARIO" "$SP_CLAVE"
trap 'kill $SP_SERVIDOR_PID 2>/dev/null' EXIT
crear_empresa "$SP_DATOS" "$SP_EMPRESA"
run() { if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a "$@"; fi; }
set +e
run mono "$SALIDA/xunit.console.exe" "$SALIDA/Sistema_Presupuesto.Tests.dll" ${SP_CLASE:+-class "$SP_CLASE"} -noshadow -parallel none -xml "$SP_DATOS/pruebas.xml" | tee "$SP_DATOS/pruebas.log"
rc=${PIPESTATUS[0]}
python3 - "$SP_DATOS/pruebas.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
