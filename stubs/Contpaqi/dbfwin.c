/*
 * Stand-in for DBFWIN32.DLL, the library AdminPAQ's tables (.dbf) are read through, for running the program
 * under Mono on Linux through a <dllmap> entry. A table NAME.DBF is the text file NAME.txt in the folder given
 * to dbLogIn (handle 0: the current directory): tab-separated values, the first line holding the field
 * names, as the SDK stand-in (mgwsdk.c) keeps its records. An index tag is a field name; the records are
 * read in the order of that field. Returns 0 when done, 1 when the key is not found or the table ends,
 * -1 when the table or handle does not exist. Strings passed by value (memo, key, field by name) are not
 * written, as the caller could not see them.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

#define NO_HALLADO 1
#define NO_EXISTE -1

typedef struct {
    int conexion;
    char archivo[512];
    int ncampos, n, actual, orden; /* actual: position in indice; orden: the tag's field */
    char **campos, ***filas;
    int *indice;
} Tabla;

static char *carpetas[64];
static Tabla *tablas;
static int ntablas;

int dbLogIn(const char *usuario, const char *carpeta)
{
    struct stat st;
    int i;
    if (carpeta == NULL || stat(carpeta, &st) != 0 || !S_ISDIR(st.st_mode)) return NO_EXISTE;
    for (i = 0; i < 64; i++)
        if (carpetas[i] == NULL) { carpetas[i] = strdup(carpeta); return i + 1; }
    return NO_EXISTE;
}

void dbLogOut(int conexion)
{
    int i;
    if (conexion < 1 || conexion > 64) return;
    free(carpetas[conexion - 1]);
    carpetas[conexion - 1] = NULL;
    for (i = 0; i < ntablas; i++)
        if (tablas[i].conexion == conexion) tablas[i].conexion = -1;
}

int dbCmdExec(int conexion, const char *comando) { return NO_EXISTE; }

/* Splits the line at tabs in place, undoing the \t \n \\ escapes; returns the columns. */
static char **columnas(char *linea, int *n)
{
    char **cols = NULL, *p = linea, *o;
    *n = 0;
    for (;;) {
        cols = realloc(cols, (*n + 1) * sizeof(char *));
        cols[(*n)++] = o = p;
        while (*p && *p != '\t' && *p != '\n' && *p != '\r') {
            if (*p == '\\' && p[1]) {
                p++;
                *o++ = *p == 't' ? '\t' : *p == 'n' ? '\n' : *p == 'r' ? '\r' : *p;
                p++;
            } else
                *o++ = *p++;
        }
        if (*p != '\t') { *o = 0; return cols; }
        *o = 0;
        p++;
    }
}

static int compara(const char *a, const char *b)
{
    char *fa, *fb;
    double x, y;
    while (*a == ' ') a++;
    while (*b == ' ') b++;
    x = strtod(a, &fa);
    y = strtod(b, &fb);
    if (fa != a && fb != b && strspn(fa, " ") == strlen(fa) && strspn(fb, " ") == strlen(fb))
        return x < y ? -1 : x > y;
    {
        size_t la = strlen(a), lb = strlen(b);
        while (la > 0 && a[la - 1] == ' ') la--;
        while (lb > 0 && b[lb - 1] == ' ') lb--;
        {
            int c = strncasecmp(a, b, la < lb ? la : lb);
            return c ? c : (la > lb) - (la < lb);
        }
    }
}

static Tabla *ordenando;
static int porCampo(const void *a, const void *b)
{
    int c = compara(ordenando->filas[*(const int *)a][ordenando->orden], ordenando->filas[*(const int *)b][ordenando->orden]);
    return c ? c : *(const int *)a - *(const int *)b;
}

static void ordena(Tabla *t)
{
    int i;
    for (i = 0; i < t->n; i++) t->indice[i] = i;
    ordenando = t;
    qsort(t->indice, t->n, sizeof(int), porCampo);
}

static void vacia(Tabla *t)
{
    int i;
    for (i = 0; i < t->n; i++) { free(t->filas[i][0]); free(t->filas[i]); }
    for (i = 0; i < t->ncampos; i++) free(t->campos[i]);
    free(t->filas);
    free(t->campos);
    free(t->indice);
    t->filas = NULL; t->campos = NULL; t->indice = NULL;
    t->n = t->ncampos = 0;
}

static int campo(Tabla *t, const char *nombre)
{
    int i;
    for (i = 0; nombre != NULL && i < t->ncampos; i++)
        if (strcasecmp(t->campos[i], nombre) == 0) return i;
    return -1;
}

/* The table of the file on that connection, read again from its file when reread is set. */
static Tabla *tabla(int conexion, const char *archivo, int releer)
{
    Tabla *t = NULL;
    char ruta[4200], linea[65536], **cols, *punto;
    FILE *f;
    int i, n;
    if (archivo == NULL || conexion < 0 || conexion > 64 || (conexion > 0 && carpetas[conexion - 1] == NULL)) return NULL;
    for (i = 0; i < ntablas; i++)
        if (tablas[i].conexion == conexion && strcasecmp(tablas[i].archivo, archivo) == 0) t = &tablas[i];
    if (t != NULL && !releer) return t;
    if (archivo[0] == '/' || conexion == 0)
        snprintf(ruta, sizeof ruta, "%s", archivo);
    else
        snprintf(ruta, sizeof ruta, "%s/%s", carpetas[conexion - 1], archivo);
    punto = strrchr(ruta, '.');
    if (punto != NULL && strchr(punto, '/') == NULL && strcasecmp(punto, ".dbf") == 0) *punto = 0;
    strncat(ruta, ".txt", sizeof ruta - strlen(ruta) - 1);
    if ((f = fopen(ruta, "r")) == NULL) return NULL;
    if (t == NULL) {
        tablas = realloc(tablas, (ntablas + 1) * sizeof(Tabla));
        t = &tablas[ntablas++];
        memset(t, 0, sizeof *t);
        t->conexion = conexion;
        snprintf(t->archivo, sizeof t->archivo, "%s", archivo);
    } else
        vacia(t);
    if (fgets(linea, sizeof linea, f) != NULL) {
        cols = columnas(linea, &t->ncampos);
        t->campos = malloc(t->ncampos * sizeof(char *));
        for (i = 0; i < t->ncampos; i++) t->campos[i] = strdup(cols[i]);
        free(cols);
        while (fgets(linea, sizeof linea, f) != NULL) {
            char *copia, **fila;
            if (linea[0] == '\n' || linea[0] == '\r') continue;
            copia = strdup(linea);
            cols = columnas(copia, &n);
            fila = malloc(t->ncampos * sizeof(char *));
            for (i = 0; i < t->ncampos; i++) fila[i] = i < n ? cols[i] : copia + strlen(copia); /* fila[0] is copia */
            free(cols);
            t->filas = realloc(t->filas, (t->n + 1) * sizeof(char **));
            t->filas[t->n++] = fila;
        }
    }
    fclose(f);
    t->indice = malloc((t->n + 1) * sizeof(int));
    if (t->orden >= t->ncampos) t->orden = 0;
    ordena(t);
    t->actual = t->n;
    return t;
}

static int usaEtiqueta(Tabla *t, const char *etiqueta)
{
    int c = campo(t, etiqueta);
    if (c < 0) c = 0;
    if (c != t->orden) {
        t->orden = c;
        ordena(t);
    }
    return c;
}

int dbTagSelect(int conexion, const char *archivo, const char *etiqueta)
{
    Tabla *t = tabla(conexion, archivo, 0);
    if (t == NULL) return NO_EXISTE;
    if (campo(t, etiqueta) < 0) return NO_HALLADO;
    usaEtiqueta(t, etiqueta);
    return 0;
}

/* Moves to the first record whose key is equal (exacta) or not less than the key. */
static int busca(int conexion, const char *archivo, const char *etiqueta, const char *clave, int exacta)
{
    Tabla *t = tabla(conexion, archivo, 1);
    int i, c;
    if (t == NULL) return NO_EXISTE;
    usaEtiqueta(t, etiqueta);
    for (i = 0; i < t->n; i++) {
        c = t->ncampos ? compara(t->filas[t->indice[i]][t->orden], clave ? clave : "") : 1;
        if (c == 0 || (c > 0 && !exacta)) break;
        if (c > 0) { i = t->n; break; }
    }
    t->actual = i;
    return i < t->n ? 0 : NO_HALLADO;
}

int dbGetNoLockBDE(int conexion, const char *archivo, const char *etiqueta, const char *clave) { return busca(conexion, archivo, etiqueta, clave, 1); }
int dbKeySet(int conexion, const char *archivo, const char *etiqueta, const char *clave, int largo) { return busca(conexion, archivo, etiqueta, clave, 0); }

int dbGetTopNoLock(int conexion, const char *archivo, const char *etiqueta)
{
    Tabla *t = tabla(conexion, archivo, 1);
    if (t == NULL) return NO_EXISTE;
    usaEtiqueta(t, etiqueta);
    t->actual = 0;
    return t->n > 0 ? 0 : NO_HALLADO;
}

int dbGetBottomNoLock(int conexion, const char *archivo, const char *etiqueta)
{
    Tabla *t = tabla(conexion, archivo, 1);
    if (t == NULL) return NO_EXISTE;
    usaEtiqueta(t, etiqueta);
    t->actual = t->n > 0 ? t->n - 1 : 0;
    return t->n > 0 ? 0 : NO_HALLADO;
}

/* Moves to the first record whose key is greater than the previous key. */
int dbGetNextNoLock(int conexion, const char *archivo, const char *etiqueta, const char *anterior)
{
    Tabla *t = tabla(conexion, archivo, 1);
    int i;
    if (t == NULL) return NO_EXISTE;
    usaEtiqueta(t, etiqueta);
    for (i = 0; i < t->n && compara(t->filas[t->indice[i]][t->orden], anterior ? anterior : "") <= 0; i++)
        ;
    t->actual = i;
    return i < t->n ? 0 : NO_HALLADO;
}

int dbSkip(int conexion, const char *archivo, const char *etiqueta, int direccion)
{
    Tabla *t = tabla(conexion, archivo, 0);
    if (t == NULL) return NO_EXISTE;
    usaEtiqueta(t, etiqueta);
    t->actual += direccion;
    if (t->actual < 0 || t->actual >= t->n) {
        t->actual = t->actual < 0 ? -1 : t->n;
        return NO_HALLADO;
    }
    return 0;
}

/* The value of field n (from 1) of the current record. */
static const char *valor(int conexion, const char *archivo, int n, int *error)
{
    Tabla *t = tabla(conexion, archivo, 0);
    *error = t == NULL ? NO_EXISTE : (t->actual < 0 || t->actual >= t->n || n < 1 || n > t->ncampos) ? NO_HALLADO : 0;
    return *error ? "" : t->filas[t->indice[t->actual]][n - 1];
}

int dbFieldChar(int conexion, const char *archivo, int n, char *buffer, int largo)
{
    int e;
    const char *v = valor(conexion, archivo, n, &e);
    int l = (int)strlen(v);
    if (buffer != NULL && largo > 0) {
        if (l > largo - 1) /* cut at a whole UTF-8 character */
            for (l = largo - 1; l > 0 && ((unsigned char)v[l] & 0xC0) == 0x80; l--)
                ;
        memcpy(buffer, v, l);
        buffer[l] = 0;
    }
    return e;
}

int dbFieldMemo(int conexion, const char *archivo, int n, const char *buffer, int largo)
{
    int e;
    valor(conexion, archivo, n, &e);
    return e;
}

int dbFieldInt(int conexion, const char *archivo, int n, int *entero)
{
    int e;
    *entero = atoi(valor(conexion, archivo, n, &e));
    return e;
}

int dbFieldLong(int conexion, const char *archivo, int n, int *entero) { return dbFieldInt(conexion, archivo, n, entero); }

int dbFieldDouble(int conexion, const char *archivo, int n, double numero)
{
    int e;
    valor(conexion, archivo, n, &e);
    return e;
}

int dbFieldNameChar(int conexion, const char *archivo, const char *nombre, const char *buffer, int largo)
{
    Tabla *t = tabla(conexion, archivo, 0);
    int e;
    if (t == NULL) return NO_EXISTE;
    if (campo(t, nombre) < 0) return NO_HALLADO;
    valor(conexion, archivo, campo(t, nombre) + 1, &e);
    return e;
}

int dbKey(int conexion, const char *archivo, const char *etiqueta, const char *clave, int largo)
{
    Tabla *t = tabla(conexion, archivo, 0);
    if (t == NULL) return NO_EXISTE;
    return t->actual >= 0 && t->actual < t->n ? 0 : NO_HALLADO;
}
