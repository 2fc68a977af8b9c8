#!/bin/bash
# Sets up the stand-in of the accounting system (CONTPAQi Comercial / AdminPAQ) that the program hands its
# documents to: a system folder (default ~/Contpaqi) with an empty company folder under Empresas, and the
# registry keys (HKEY_LOCAL_MACHINE, in Mono's registry) where the program looks for the system; and the Visual
# FoxPro ODBC driver through which the program reads a company's tables (vfpodbc.c, built into the system folder
# over the SQLite ODBC driver and registered with unixODBC under the driver's name).
# Usage: instalar.sh [carpeta] [empresa]   Writing HKEY_LOCAL_MACHINE and odbcinst.ini needs root (sudo is used otherwise).
set -e
carpeta="${1:-$HOME/Contpaqi}"
empresa="${2:-adEmpresa}"
mkdir -p "$carpeta/Empresas/$empresa"
carpeta="$(cd "$carpeta" && pwd)"
# the files the program checks to tell that the system and its SDK are installed
touch "$carpeta/Interfase.exe" "$carpeta/SDK.dll"
odbc="/usr/lib/$(gcc -print-multiarch)/odbc"
gcc -shared -fPIC -O2 -o "$carpeta/vfpodbc.so" "$(dirname "$0")/vfpodbc.c" -Wl,--no-as-needed "$odbc/libsqlite3odbc.so" -Wl,-rpath,"$odbc" -ldl

tmp="$(mktemp -d)"
trap 'rm -rf "$tmp"' EXIT
cat > "$tmp/registro.cs" <<'FIN'
using System;
using Microsoft.Win32;

class Registro
{
    static int Main(string[] args)
    {
        string[,] valores = {
            { @"SOFTWARE\Wow6432Node\Computación en Acción, SA CV\CONTPAQ I COMERCIAL", "DirApp" },
            { @"SOFTWARE\Wow6432Node\Computación en Acción, SA CV\CONTPAQ I COMERCIAL", "PathEMPWIN" },
            { @"SOFTWARE\Wow6432Node\Computación en Acción, SA CV\CONTPAQ I CONTABILIDAD", "PathEMPWIN" },
            { @"SOFTWARE\Wow6432Node\Computación en Acción, SA CV\CONTPAQ I CONTABILIDAD EN NETWORK", "PathEMPWIN" },
            { @"SOFTWARE\Computación en Acción, SA CV\CONTPAQ I COMERCIAL\SDK", "DirApp" },
            { @"SOFTWARE\Software Sistemas y Servicios\Contabilidad Empresarial", "DirectorioBase" },
            { @"SOFTWARE\Wow6432Node\Software Sistemas y Servicios\Comercial Empresarial", "DirectorioBase" },
            { @"SOFTWARE\Software Sistemas y Servicios\Contpaq i Facturacion", "DirectorioBase" },
            { @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{3E4088FB-4E90-430E-9EB0-63AC09D9E322}_neo_is1", "InstallLocation" },
        };
        for (int i = 0; i < valores.GetLength(0); i++)
            using (RegistryKey clave = Registry.LocalMachine.CreateSubKey(valores[i, 0]))
                clave.SetValue(valores[i, 1], args[0]);
        for (int i = 0; i < valores.GetLength(0); i++)
        {
            RegistryKey clave = Registry.LocalMachine.OpenSubKey(valores[i, 0]);
            object valor = clave == null ? null : clave.GetValue(valores[i, 1]);
            if (!args[0].Equals(valor))
            {
                Console.Error.WriteLine("No quedó en el registro: HKLM\\" + valores[i, 0] + " " + valores[i, 1]);
                return 1;
            }
            Console.WriteLine("HKLM\\" + valores[i, 0] + "  " + valores[i, 1] + " = " + valor);
        }
        return 0;
    }
}
FIN
mcs -nologo -out:"$tmp/registro.exe" "$tmp/registro.cs"
printf '[Microsoft Visual FoxPro Driver]\nDescription=Visual FoxPro (SQLite)\nDriver=%s\n' "$carpeta/vfpodbc.so" > "$tmp/vfpodbc.ini"
if [ "$(id -u)" -eq 0 ]; then
    mono "$tmp/registro.exe" "$carpeta"
    odbcinst -i -d -f "$tmp/vfpodbc.ini"
else
    sudo mono "$tmp/registro.exe" "$carpeta"
    sudo odbcinst -i -d -f "$tmp/vfpodbc.ini"
fi
echo "Carpeta del sistema: $carpeta"
echo "Empresa: $carpeta/Empresas/$empresa"
