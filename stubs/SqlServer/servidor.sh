# Shell functions (sourced by test.sh and start.sh) to start the SQL Server stand-in and to set up a company database.
SP_SERVIDOR_DLL=stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll

# iniciar_servidor PORT DATA_DIR USER PASSWORD: builds the stand-in if needed, starts it and waits until it listens.
iniciar_servidor() {
  [ -f "$SP_SERVIDOR_DLL" ] || dotnet build stubs/SqlServer -nologo -v q >/dev/null || return 1
  dotnet "$SP_SERVIDOR_DLL" --port "$1" --data "$2" --user "$3" --password "$4" > "$2/servidor.log" 2>&1 &
  SP_SERVIDOR_PID=$!
  for _ in $(seq 1 100); do
    grep -q listening "$2/servidor.log" 2>/dev/null && return 0
    sleep 0.1
  done
  cat "$2/servidor.log"; return 1
}

# crear_empresa DATA_DIR NAME: loads the accounting system's adm* tables and the program's schema into a new
# company database, as a DBA runs an install script.
crear_empresa() {
  [ -f "$1/$2.db" ] && return 0
  for script in stubs/Contpaqi/adm.sql src/Sistema_Presupuesto/BD/Esquema.sql; do
    [ -f "$script" ] && { dotnet "$SP_SERVIDOR_DLL" --data "$1" --db "$2" --script "$script" >/dev/null || return 1; }
  done
  return 0
}
