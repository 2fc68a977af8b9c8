#!/bin/bash
# Builds the program if needed, starts the SQL Server stand-in (data in ~/.sistema_presupuesto/datos, with the company
# database "Empresa" set up there on the first start) and runs the program under Mono on the current display.
set -e
cd "$(dirname "$0")"
. stubs/SqlServer/servidor.sh
dotnet build Sistema_Presupuesto.csproj -nologo -v q
DATOS=${SP_DATOS:-$HOME/.sistema_presupuesto/datos}
mkdir -p "$DATOS"
iniciar_servidor "${SP_PUERTO:-14330}" "$DATOS" "${SP_USUARIO:-sa}" "${SP_CLAVE:-Presupuesto.2024}"
trap 'kill $SP_SERVIDOR_PID 2>/dev/null' EXIT
crear_empresa "$DATOS" "${SP_EMPRESA:-Empresa}"
LANG=es_MX.UTF-8 mono bin/Debug/net48/Sistema_Presupuesto.exe
