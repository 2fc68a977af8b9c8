/*
 * Stand-in for the Microsoft Visual FoxPro ODBC driver, through which the program reads AdminPAQ's DBF tables
 * (admMovimientos, admDocumentos, ...) in a company folder: "Driver={Microsoft Visual FoxPro Driver};
 * SourceType=DBF; SourceDB=<folder>". Here a company's tables are kept, under the same names, in one SQLite file
 * in its folder, <folder>/adminpaq.db, and the SQLite ODBC driver (libsqlite3odbc, linked in) does all the work:
 * this library only adds Database=<folder>/adminpaq.db to the connection string in SQLDriverConnect; every other
 * call goes straight to libsqlite3odbc. instalar.sh builds it and registers it with unixODBC under the driver's
 * name.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

typedef short (*DriverConnect)(void *, void *, unsigned char *, short, unsigned char *, short, short *, unsigned short);

short SQLDriverConnect(void *dbc, void *ventana, unsigned char *entrada, short largo, unsigned char *salida,
                       short maximo, short *largoSalida, unsigned short completar)
{
    char cadena[4096], carpeta[2048] = "";
    snprintf(cadena, sizeof cadena, "%.*s", largo < 0 ? (int)strlen((char *)entrada) : largo, (char *)entrada);
    for (char *p = cadena; *p; p++)
        if (strncasecmp(p, "SourceDB=", 9) == 0 && (p == cadena || p[-1] == ';' || p[-1] == ' ')) {
            sscanf(p + 9, " %2047[^;]", carpeta);
            for (size_t n = strlen(carpeta); n > 0 && (carpeta[n - 1] == ' ' || carpeta[n - 1] == '/'); n--)
                carpeta[n - 1] = '\0';
            break;
        }
    if (carpeta[0]) {
        size_t n = strlen(cadena);
        snprintf(cadena + n, sizeof cadena - n, "%sDatabase=%s/adminpaq.db;", n && cadena[n - 1] != ';' ? ";" : "", carpeta);
    }
    DriverConnect siguiente = (DriverConnect)dlsym(RTLD_NEXT, "SQLDriverConnect");
    return siguiente(dbc, ventana, (unsigned char *)cadena, -3 /* SQL_NTS */, salida, maximo, largoSalida, completar);
}
