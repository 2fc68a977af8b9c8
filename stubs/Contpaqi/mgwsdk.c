/*
 * Stand-in for the SDK of the accounting system CONTPAQi Comercial (MGWSERVICIOS.DLL) and of AdminPAQ
 * (MGW_SDK.DLL), the same family of functions, for running the program under Mono on Linux through
 * <dllmap> entries. It opens a company folder and keeps the records it is given (products, customers and
 * suppliers, addresses, documents, movements, units) in one text file per record type inside that folder:
 * tab-separated values, the first line holding the field names. Warehouses (almacenes.txt) and document
 * concepts (conceptos.txt) are only read. The companies are the folders under Empresas in the current
 * directory. Field names are the SDK's (CCODIGOPRODUCTO, CFOLIO, ...), matched without regard to case.
 */
#include <ctype.h>
#include <limits.h>
#include <dirent.h>
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <unistd.h>

enum { OK, E_SDK, E_EMPRESA, E_RUTA, E_NOEXISTE, E_EXISTE, E_EDICION, E_CODIGO, E_DOCUMENTO, E_PRODUCTO, E_CTEPROV, E_ARCHIVO };

static const char *mensajes[] = {
    "",
    "El SDK no ha sido inicializado.",
    "No hay una empresa abierta.",
    "No existe la empresa en la ruta indicada.",
    "No existe el registro buscado.",
    "Ya existe un registro con ese código.",
    "El registro no está en edición.",
    "Falta el código del registro.",
    "No existe el documento.",
    "No existe el producto.",
    "No existe el cliente o proveedor.",
    "No se pudo escribir el archivo.",
};

/* ---------- records and tables ---------- */

typedef struct { int n; char **campo, **valor; } Registro;

typedef struct {
    const char *archivo, *id, *codigo; /* file name, id field, code field (or NULL) */
    Registro **r;
    int n, actual, cargada;
    Registro *edicion; /* record being edited */
    int nuevo;         /* the record in edition is new */
} Tabla;

static Tabla productos = { "productos.txt", "CIDPRODUCTO", "CCODIGOPRODUCTO" };
static Tabla clientes = { "clientes.txt", "CIDCLIENTEPROVEEDOR", "CCODIGOCLIENTE" };
static Tabla direcciones = { "direcciones.txt", "CIDDIRECCION", NULL };
static Tabla documentos = { "documentos.txt", "CIDDOCUMENTO", NULL };
static Tabla movimientos = { "movimientos.txt", "CIDMOVIMIENTO", NULL };
static Tabla unidades = { "unidades.txt", "CIDUNIDAD", "CNOMBREUNIDAD" };
static Tabla capas = { "capas.txt", "CIDCAPA", NULL };
static Tabla almacenes = { "almacenes.txt", "CIDALMACEN", "CCODIGOALMACEN" };
static Tabla conceptos = { "conceptos.txt", "CIDCONCEPTODOCUMENTO", "CCODIGOCONCEPTO" };
static Tabla *tablas[] = { &productos, &clientes, &direcciones, &documentos, &movimientos, &unidades, &capas, &almacenes, &conceptos };
#define NTABLAS (int)(sizeof tablas / sizeof tablas[0])

static int iniciado;
static char empresa[4096];

static const char *dato(const Registro *r, const char *campo)
{
    int i;
    for (i = 0; r != NULL && i < r->n; i++)
        if (strcasecmp(r->campo[i], campo) == 0) return r->valor[i];
    return NULL;
}

static const char *txt(const Registro *r, const char *campo)
{
    const char *v = dato(r, campo);
    return v ? v : "";
}

/* Copies s into a buffer of largo bytes, cutting it (at a whole UTF-8 character) to fit. */
static void copiaTexto(char *destino, const char *s, int largo)
{
    int n = (int)strlen(s);
    if (destino == NULL || largo <= 0) return;
    if (n > largo - 1) {
        n = largo - 1;
        while (n > 0 && ((unsigned char)s[n] & 0xC0) == 0x80) n--;
    }
    memcpy(destino, s, n);
    destino[n] = 0;
}

static void pon(Registro *r, const char *campo, const char *valor)
{
    int i;
    char *p;
    for (i = 0; i < r->n; i++)
        if (strcasecmp(r->campo[i], campo) == 0) {
            free(r->valor[i]);
            r->valor[i] = strdup(valor ? valor : "");
            return;
        }
    r->campo = realloc(r->campo, (r->n + 1) * sizeof(char *));
    r->valor = realloc(r->valor, (r->n + 1) * sizeof(char *));
    r->campo[r->n] = strdup(campo);
    for (p = r->campo[r->n]; *p; p++) *p = (char)toupper((unsigned char)*p);
    r->valor[r->n++] = strdup(valor ? valor : "");
}

static void ponNumero(Registro *r, const char *campo, double v)
{
    char s[64];
    int n;
    if (v == (long long)v && v > -1e15 && v < 1e15)
        snprintf(s, sizeof s, "%lld", (long long)v);
    else {
        snprintf(s, sizeof s, "%.6f", v);
        for (n = (int)strlen(s); s[n - 1] == '0'; n--) s[n - 1] = 0;
    }
    pon(r, campo, s);
}

static double numero(const Registro *r, const char *campo)
{
    const char *v = dato(r, campo);
    return v ? atof(v) : 0;
}

static Registro *copia(const Registro *r)
{
    Registro *c = calloc(1, sizeof *c);
    int i;
    for (i = 0; r != NULL && i < r->n; i++) pon(c, r->campo[i], r->valor[i]);
    return c;
}

static void libera(Registro *r)
{
    int i;
    if (r == NULL) return;
    for (i = 0; i < r->n; i++) { free(r->campo[i]); free(r->valor[i]); }
    free(r->campo);
    free(r->valor);
    free(r);
}

static void agrega(Tabla *t, Registro *r)
{
    t->r = realloc(t->r, (t->n + 1) * sizeof(Registro *));
    t->r[t->n++] = r;
}

static void quita(Tabla *t, int i)
{
    libera(t->r[i]);
    memmove(t->r + i, t->r + i + 1, (t->n - i - 1) * sizeof(Registro *));
    t->n--;
}

static void vacia(Tabla *t)
{
    while (t->n > 0) quita(t, t->n - 1);
    libera(t->edicion);
    t->edicion = NULL;
    t->actual = -1;
    t->cargada = 0;
}

/* Splits the line at tabs in place, undoing the \t \n \\ escapes; returns the number of columns. */
static int columnas(char *linea, char ***cols)
{
    int n = 0;
    char *p = linea, *o;
    *cols = NULL;
    for (;;) {
        *cols = realloc(*cols, (n + 1) * sizeof(char *));
        (*cols)[n++] = o = p;
        while (*p && *p != '\t' && *p != '\n' && *p != '\r') {
            if (*p == '\\' && p[1]) {
                p++;
                *o++ = *p == 't' ? '\t' : *p == 'n' ? '\n' : *p == 'r' ? '\r' : *p;
                p++;
            } else
                *o++ = *p++;
        }
        if (*p != '\t') { *o = 0; return n; }
        *o = 0;
        p++;
    }
}

static char *ruta(const char *archivo)
{
    static char r[4200];
    snprintf(r, sizeof r, "%s/%s", empresa, archivo);
    return r;
}

static void carga(Tabla *t)
{
    FILE *f;
    char linea[65536], **enc = NULL, **cols;
    int nenc = 0, n, i;
    if (t->cargada) return;
    t->cargada = 1;
    t->actual = -1;
    if ((f = fopen(ruta(t->archivo), "r")) == NULL) return;
    if (fgets(linea, sizeof linea, f) != NULL) {
        nenc = columnas(linea, &cols);
        enc = malloc(nenc * sizeof(char *));
        for (i = 0; i < nenc; i++) enc[i] = strdup(cols[i]);
        free(cols);
        while (fgets(linea, sizeof linea, f) != NULL) {
            Registro *r = calloc(1, sizeof *r);
            if (linea[0] == '\n' || linea[0] == '\r' || linea[0] == 0) { free(r); continue; }
            n = columnas(linea, &cols);
            for (i = 0; i < nenc; i++) pon(r, enc[i], i < n ? cols[i] : "");
            free(cols);
            agrega(t, r);
        }
        for (i = 0; i < nenc; i++) free(enc[i]);
        free(enc);
    }
    fclose(f);
}

static void escribeValor(FILE *f, const char *v)
{
    for (; v && *v; v++) {
        if (*v == '\t') fputs("\\t", f);
        else if (*v == '\n') fputs("\\n", f);
        else if (*v == '\r') fputs("\\r", f);
        else if (*v == '\\') fputs("\\\\", f);
        else fputc(*v, f);
    }
}

/* Writes the whole table; the header is every field used by any record. */
static int guarda(Tabla *t)
{
    Registro enc = { 0 };
    FILE *f;
    int i, j;
    for (i = 0; i < t->n; i++)
        for (j = 0; j < t->r[i]->n; j++)
            if (dato(&enc, t->r[i]->campo[j]) == NULL) pon(&enc, t->r[i]->campo[j], "");
    if ((f = fopen(ruta(t->archivo), "w")) == NULL) return E_ARCHIVO;
    for (j = 0; j < enc.n; j++) {
        if (j) fputc('\t', f);
        fputs(enc.campo[j], f);
    }
    fputc('\n', f);
    for (i = 0; i < t->n; i++) {
        for (j = 0; j < enc.n; j++) {
            if (j) fputc('\t', f);
            escribeValor(f, dato(t->r[i], enc.campo[j]));
        }
        fputc('\n', f);
    }
    for (j = 0; j < enc.n; j++) { free(enc.campo[j]); free(enc.valor[j]); }
    free(enc.campo);
    free(enc.valor);
    return fclose(f) == 0 ? OK : E_ARCHIVO;
}

static int busca(Tabla *t, const char *campo, const char *valor)
{
    int i;
    const char *v;
    carga(t);
    for (i = 0; i < t->n; i++)
        if ((v = dato(t->r[i], campo)) != NULL && strcasecmp(v, valor ? valor : "") == 0) return i;
    return -1;
}

static int buscaId(Tabla *t, int id)
{
    char s[32];
    snprintf(s, sizeof s, "%d", id);
    return busca(t, t->id, s);
}

static int siguienteId(Tabla *t)
{
    int i, max = 0;
    carga(t);
    for (i = 0; i < t->n; i++)
        if ((int)numero(t->r[i], t->id) > max) max = (int)numero(t->r[i], t->id);
    return max + 1;
}

/* Adds r as a new record (checking its code) and makes it the current one; gives its id. */
static int alta(Tabla *t, Registro *r, int *id)
{
    int e;
    const char *codigo = t->codigo ? dato(r, t->codigo) : NULL;
    if (t->codigo && (codigo == NULL || *codigo == 0)) { libera(r); return E_CODIGO; }
    if (t->codigo && busca(t, t->codigo, codigo) >= 0) { libera(r); return E_EXISTE; }
    if (dato(r, t->id) == NULL || numero(r, t->id) == 0) ponNumero(r, t->id, siguienteId(t));
    agrega(t, r);
    t->actual = t->n - 1;
    if (id) *id = (int)numero(r, t->id);
    if ((e = guarda(t)) != OK) return e;
    return OK;
}

static int abierta(void)
{
    if (!iniciado) return E_SDK;
    return empresa[0] ? OK : E_EMPRESA;
}

static int posiciona(Tabla *t, int i)
{
    t->actual = i;
    return i >= 0 ? OK : E_NOEXISTE;
}

static int buscaPor(Tabla *t, const char *campo, const char *valor)
{
    int e = abierta();
    return e ? e : posiciona(t, busca(t, campo, valor));
}

static int edita(Tabla *t)
{
    int e = abierta();
    if (e) return e;
    carga(t);
    if (t->actual < 0 || t->actual >= t->n) return E_NOEXISTE;
    libera(t->edicion);
    t->edicion = copia(t->r[t->actual]);
    t->nuevo = 0;
    return OK;
}

static int inserta(Tabla *t)
{
    int e = abierta();
    if (e) return e;
    carga(t);
    libera(t->edicion);
    t->edicion = calloc(1, sizeof(Registro));
    t->nuevo = 1;
    return OK;
}

static int setDato(Tabla *t, const char *campo, const char *valor)
{
    int e = abierta();
    if (e) return e;
    if (t->edicion == NULL) return E_EDICION;
    pon(t->edicion, campo, valor);
    return OK;
}

static int guardaEdicion(Tabla *t)
{
    Registro *r;
    const char *codigo;
    int e = abierta(), otro;
    if (e) return e;
    if ((r = t->edicion) == NULL) return E_EDICION;
    t->edicion = NULL;
    if (t->nuevo) return alta(t, r, NULL);
    if (t->actual < 0 || t->actual >= t->n) { libera(r); return E_NOEXISTE; }
    if (t->codigo) {
        codigo = dato(r, t->codigo);
        if (codigo == NULL || *codigo == 0) { libera(r); return E_CODIGO; }
        otro = busca(t, t->codigo, codigo);
        if (otro >= 0 && otro != t->actual) { libera(r); return E_EXISTE; }
    }
    libera(t->r[t->actual]);
    t->r[t->actual] = r;
    return guarda(t);
}

static int leeDato(Tabla *t, const char *campo, char *valor, int largo)
{
    const char *v;
    int e = abierta();
    if (valor != NULL && largo > 0) valor[0] = 0;
    if (e) return e;
    carga(t);
    if (t->actual < 0 || t->actual >= t->n) return E_NOEXISTE;
    v = dato(t->r[t->actual], campo);
    copiaTexto(valor, v ? v : "", largo);
    return OK;
}

static int elimina(Tabla *t, int i)
{
    if (i < 0) return E_NOEXISTE;
    quita(t, i);
    t->actual = -1;
    return guarda(t);
}

static int posPrimer(Tabla *t)
{
    int e = abierta();
    if (e) return e;
    carga(t);
    t->actual = t->n > 0 ? 0 : t->n;
    return t->n > 0 ? OK : E_NOEXISTE;
}

static int posSiguiente(Tabla *t)
{
    int e = abierta();
    if (e) return e;
    carga(t);
    if (t->actual < t->n) t->actual++;
    return t->actual < t->n ? OK : E_NOEXISTE;
}

static int posEOF(Tabla *t)
{
    if (abierta() != OK) return 1;
    carga(t);
    return t->actual < 0 || t->actual >= t->n;
}

/* ---------- the structures, as the program declares them (Pack = 4) ---------- */

#pragma pack(push, 4)
typedef struct {
    char cCodigoProducto[31], cNombreProducto[61], cDescripcionProducto[256];
    int cTipoProducto, cUnidadCompra, cUnidadVenta, cBanUnidades, cIDUnidadBase;
    char cFechaAltaProducto[24], cFechaBaja[24];
    int cStatusProducto, cControlExistencia, cMetodoCosteo;
    char cCodigoUnidadBase[31], cCodigoUnidadNoConvertible[31];
    double cPrecio1, cPrecio2, cPrecio3, cPrecio4, cPrecio5, cPrecio6, cPrecio7, cPrecio8, cPrecio9, cPrecio10;
    double cImpuesto1, cImpuesto2, cImpuesto3, cRetencion1, cRetencion2;
    char cNombreCaracteristica1[61], cNombreCaracteristica2[61], cNombreCaracteristica3[61];
    char cCodigoValorClasificacion1[4], cCodigoValorClasificacion2[4], cCodigoValorClasificacion3[4];
    char cCodigoValorClasificacion4[4], cCodigoValorClasificacion5[4], cCodigoValorClasificacion6[4];
    char cTextoExtra1[51], cTextoExtra2[51], cTextoExtra3[51], cFechaExtra[24];
    double cImporteExtra1, cImporteExtra2, cImporteExtra3, cImporteExtra4;
} tProducto;

typedef struct {
    char cCodigoCliente[31], cRazonSocial[61], cFechaAlta[24], cRFC[21], cCURP[21], cDenComercial[51], cRepLegal[51], cNombreMoneda[61];
    int cListaPreciosCliente;
    double cDescuentoMovto;
    int cBanVentaCredito;
    char cCodigoValorClasificacionCliente1[4], cCodigoValorClasificacionCliente2[4], cCodigoValorClasificacionCliente3[4];
    char cCodigoValorClasificacionCliente4[4], cCodigoValorClasificacionCliente5[4], cCodigoValorClasificacionCliente6[4];
    int cTipoCliente, cEstatus;
    char cFechaBaja[24], cFechaUltimaRevision[24];
    double cLimiteCreditoCliente;
    int cDiasCreditoCliente, cBanExcederCredito;
    double cDescuentoProntoPago;
    int cDiasProntoPago;
    double cInteresMoratorio;
    int cDiaPago, cDiasRevision;
    char cMensajeria[21], cCuentaMensajeria[61];
    int cDiasEmbarqueCliente;
    char cCodigoAlmacen[31], cCodigoAgenteVenta[31], cCodigoAgenteCobro[31];
    int cRestriccionAgente;
    double cImpuesto1, cImpuesto2, cImpuesto3, cRetencionCliente1, cRetencionCliente2;
    char cCodigoValorClasificacionProveedor1[4], cCodigoValorClasificacionProveedor2[4], cCodigoValorClasificacionProveedor3[4];
    char cCodigoValorClasificacionProveedor4[4], cCodigoValorClasificacionProveedor5[4], cCodigoValorClasificacionProveedor6[4];
    double cLimiteCreditoProveedor;
    int cDiasCreditoProveedor, cTiempoEntrega, cDiasEmbarqueProveedor;
    double cImpuestoProveedor1, cImpuestoProveedor2, cImpuestoProveedor3, cRetencionProveedor1, cRetencionProveedor2;
    int cBanInteresMoratorio;
    char cTextoExtra1[51], cTextoExtra2[51], cTextoExtra3[51], cFechaExtra[51];
    double cImporteExtra1, cImporteExtra2, cImporteExtra3, cImporteExtra4;
} tCteProv;

typedef struct {
    char cCodCteProv[31];
    int cTipoCatalogo, cTipoDireccion;
    char cNombreCalle[61], cNumeroExterior[7], cNumeroInterior[7], cColonia[61], cCodigoPostal[7];
    char cTelefono1[16], cTelefono2[16], cTelefono3[16], cTelefono4[16], cEmail[51], cDireccionWeb[51];
    char cCiudad[61], cEstado[61], cPais[61], cTextoExtra[61];
} tDireccion;

typedef struct {
    double aFolio;
    int aNumMoneda;
    double aTipoCambio, aImporte, aDescuentoDoc1, aDescuentoDoc2;
    int aSistemaOrigen;
    char aCodConcepto[31], aSerie[12], aFecha[24], aCodigoCteProv[31], aCodigoAgente[31], aReferencia[21];
    int aAfecta;
    double aGasto1, aGasto2, aGasto3;
} tDocumento;

typedef struct {
    int aConsecutivo;
    double aUnidades, aPrecio, aCosto;
    char aCodProdSer[31], aCodAlmacen[31], aReferencia[21], aCodClasificacion[31];
} tMovimiento;

typedef struct {
    char cNombreUnidad[61], cAbreviatura[4];
    const char *cDespliegue;
} tUnidad;

typedef struct {
    char aCodConcepto[31], aSerie[12];
    double aFolio;
} tLlaveDocto;
#pragma pack(pop)

/* One member of a structure and the field it fills: 's' text, 'i' int, 'd' double, 'p' text pointer. */
typedef struct { const char *campo; size_t pos; char tipo; size_t largo; } Miembro;
#define M(T, m, t, campo) { campo, offsetof(T, m), t, sizeof(((T *)0)->m) }
#define C(T, m, t) M(T, m, t, #m)

static const Miembro mProducto[] = {
    C(tProducto, cCodigoProducto, 's'), C(tProducto, cNombreProducto, 's'), C(tProducto, cDescripcionProducto, 's'),
    C(tProducto, cTipoProducto, 'i'), C(tProducto, cUnidadCompra, 'i'), C(tProducto, cUnidadVenta, 'i'),
    C(tProducto, cBanUnidades, 'i'), C(tProducto, cIDUnidadBase, 'i'), C(tProducto, cFechaAltaProducto, 's'),
    C(tProducto, cFechaBaja, 's'), C(tProducto, cStatusProducto, 'i'), C(tProducto, cControlExistencia, 'i'),
    C(tProducto, cMetodoCosteo, 'i'), C(tProducto, cCodigoUnidadBase, 's'), C(tProducto, cCodigoUnidadNoConvertible, 's'),
    C(tProducto, cPrecio1, 'd'), C(tProducto, cPrecio2, 'd'), C(tProducto, cPrecio3, 'd'), C(tProducto, cPrecio4, 'd'),
    C(tProducto, cPrecio5, 'd'), C(tProducto, cPrecio6, 'd'), C(tProducto, cPrecio7, 'd'), C(tProducto, cPrecio8, 'd'),
    C(tProducto, cPrecio9, 'd'), C(tProducto, cPrecio10, 'd'), C(tProducto, cImpuesto1, 'd'), C(tProducto, cImpuesto2, 'd'),
    C(tProducto, cImpuesto3, 'd'), C(tProducto, cRetencion1, 'd'), C(tProducto, cRetencion2, 'd'),
    C(tProducto, cNombreCaracteristica1, 's'), C(tProducto, cNombreCaracteristica2, 's'), C(tProducto, cNombreCaracteristica3, 's'),
    C(tProducto, cCodigoValorClasificacion1, 's'), C(tProducto, cCodigoValorClasificacion2, 's'),
    C(tProducto, cCodigoValorClasificacion3, 's'), C(tProducto, cCodigoValorClasificacion4, 's'),
    C(tProducto, cCodigoValorClasificacion5, 's'), C(tProducto, cCodigoValorClasificacion6, 's'),
    C(tProducto, cTextoExtra1, 's'), C(tProducto, cTextoExtra2, 's'), C(tProducto, cTextoExtra3, 's'),
    C(tProducto, cFechaExtra, 's'), C(tProducto, cImporteExtra1, 'd'), C(tProducto, cImporteExtra2, 'd'),
    C(tProducto, cImporteExtra3, 'd'), C(tProducto, cImporteExtra4, 'd'), { NULL }
};

static const Miembro mCteProv[] = {
    C(tCteProv, cCodigoCliente, 's'), C(tCteProv, cRazonSocial, 's'), C(tCteProv, cFechaAlta, 's'), C(tCteProv, cRFC, 's'),
    C(tCteProv, cCURP, 's'), C(tCteProv, cDenComercial, 's'), C(tCteProv, cRepLegal, 's'), C(tCteProv, cNombreMoneda, 's'),
    C(tCteProv, cListaPreciosCliente, 'i'), C(tCteProv, cDescuentoMovto, 'd'), C(tCteProv, cBanVentaCredito, 'i'),
    C(tCteProv, cCodigoValorClasificacionCliente1, 's'), C(tCteProv, cCodigoValorClasificacionCliente2, 's'),
    C(tCteProv, cCodigoValorClasificacionCliente3, 's'), C(tCteProv, cCodigoValorClasificacionCliente4, 's'),
    C(tCteProv, cCodigoValorClasificacionCliente5, 's'), C(tCteProv, cCodigoValorClasificacionCliente6, 's'),
    C(tCteProv, cTipoCliente, 'i'), C(tCteProv, cEstatus, 'i'), C(tCteProv, cFechaBaja, 's'),
    C(tCteProv, cFechaUltimaRevision, 's'), C(tCteProv, cLimiteCreditoCliente, 'd'), C(tCteProv, cDiasCreditoCliente, 'i'),
    C(tCteProv, cBanExcederCredito, 'i'), C(tCteProv, cDescuentoProntoPago, 'd'), C(tCteProv, cDiasProntoPago, 'i'),
    C(tCteProv, cInteresMoratorio, 'd'), C(tCteProv, cDiaPago, 'i'), C(tCteProv, cDiasRevision, 'i'),
    C(tCteProv, cMensajeria, 's'), C(tCteProv, cCuentaMensajeria, 's'), C(tCteProv, cDiasEmbarqueCliente, 'i'),
    C(tCteProv, cCodigoAlmacen, 's'), C(tCteProv, cCodigoAgenteVenta, 's'), C(tCteProv, cCodigoAgenteCobro, 's'),
    C(tCteProv, cRestriccionAgente, 'i'), C(tCteProv, cImpuesto1, 'd'), C(tCteProv, cImpuesto2, 'd'),
    C(tCteProv, cImpuesto3, 'd'), C(tCteProv, cRetencionCliente1, 'd'), C(tCteProv, cRetencionCliente2, 'd'),
    C(tCteProv, cCodigoValorClasificacionProveedor1, 's'), C(tCteProv, cCodigoValorClasificacionProveedor2, 's'),
    C(tCteProv, cCodigoValorClasificacionProveedor3, 's'), C(tCteProv, cCodigoValorClasificacionProveedor4, 's'),
    C(tCteProv, cCodigoValorClasificacionProveedor5, 's'), C(tCteProv, cCodigoValorClasificacionProveedor6, 's'),
    C(tCteProv, cLimiteCreditoProveedor, 'd'), C(tCteProv, cDiasCreditoProveedor, 'i'), C(tCteProv, cTiempoEntrega, 'i'),
    C(tCteProv, cDiasEmbarqueProveedor, 'i'), C(tCteProv, cImpuestoProveedor1, 'd'), C(tCteProv, cImpuestoProveedor2, 'd'),
    C(tCteProv, cImpuestoProveedor3, 'd'), C(tCteProv, cRetencionProveedor1, 'd'), C(tCteProv, cRetencionProveedor2, 'd'),
    C(tCteProv, cBanInteresMoratorio, 'i'), C(tCteProv, cTextoExtra1, 's'), C(tCteProv, cTextoExtra2, 's'),
    C(tCteProv, cTextoExtra3, 's'), C(tCteProv, cFechaExtra, 's'), C(tCteProv, cImporteExtra1, 'd'),
    C(tCteProv, cImporteExtra2, 'd'), C(tCteProv, cImporteExtra3, 'd'), C(tCteProv, cImporteExtra4, 'd'), { NULL }
};

static const Miembro mDireccion[] = {
    C(tDireccion, cCodCteProv, 's'), C(tDireccion, cTipoCatalogo, 'i'), C(tDireccion, cTipoDireccion, 'i'),
    C(tDireccion, cNombreCalle, 's'), C(tDireccion, cNumeroExterior, 's'), C(tDireccion, cNumeroInterior, 's'),
    C(tDireccion, cColonia, 's'), C(tDireccion, cCodigoPostal, 's'), C(tDireccion, cTelefono1, 's'),
    C(tDireccion, cTelefono2, 's'), C(tDireccion, cTelefono3, 's'), C(tDireccion, cTelefono4, 's'),
    C(tDireccion, cEmail, 's'), C(tDireccion, cDireccionWeb, 's'), C(tDireccion, cCiudad, 's'),
    C(tDireccion, cEstado, 's'), C(tDireccion, cPais, 's'), C(tDireccion, cTextoExtra, 's'), { NULL }
};

static const Miembro mDocumento[] = {
    M(tDocumento, aFolio, 'd', "CFOLIO"), M(tDocumento, aNumMoneda, 'i', "CIDMONEDA"),
    M(tDocumento, aTipoCambio, 'd', "CTIPOCAMBIO"), M(tDocumento, aImporte, 'd', "CTOTAL"),
    M(tDocumento, aDescuentoDoc1, 'd', "CDESCUENTODOC1"), M(tDocumento, aDescuentoDoc2, 'd', "CDESCUENTODOC2"),
    M(tDocumento, aSistemaOrigen, 'i', "CSISTORIG"), M(tDocumento, aCodConcepto, 's', "CCODIGOCONCEPTO"),
    M(tDocumento, aSerie, 's', "CSERIEDOCUMENTO"), M(tDocumento, aFecha, 's', "CFECHA"),
    M(tDocumento, aCodigoCteProv, 's', "CCODIGOCLIENTE"), M(tDocumento, aCodigoAgente, 's', "CCODIGOAGENTE"),
    M(tDocumento, aReferencia, 's', "CREFERENCIA"), M(tDocumento, aAfecta, 'i', "CAFECTADO"),
    M(tDocumento, aGasto1, 'd', "CGASTO1"), M(tDocumento, aGasto2, 'd', "CGASTO2"), M(tDocumento, aGasto3, 'd', "CGASTO3"), { NULL }
};

static const Miembro mMovimiento[] = {
    M(tMovimiento, aConsecutivo, 'i', "CNUMEROMOVIMIENTO"), M(tMovimiento, aUnidades, 'd', "CUNIDADES"),
    M(tMovimiento, aPrecio, 'd', "CPRECIO"), M(tMovimiento, aCosto, 'd', "CCOSTOCAPTURADO"),
    M(tMovimiento, aCodProdSer, 's', "CCODIGOPRODUCTO"), M(tMovimiento, aCodAlmacen, 's', "CCODIGOALMACEN"),
    M(tMovimiento, aReferencia, 's', "CREFERENCIA"), M(tMovimiento, aCodClasificacion, 's', "CCODIGOCLASIFICACION"), { NULL }
};

static const Miembro mUnidad[] = {
    C(tUnidad, cNombreUnidad, 's'), C(tUnidad, cAbreviatura, 's'), C(tUnidad, cDespliegue, 'p'), { NULL }
};

/* Copies the members of the structure s into the record r. */
static Registro *deEstructura(Registro *r, const Miembro *m, const void *s)
{
    const char *p;
    char texto[300];
    if (r == NULL) r = calloc(1, sizeof *r);
    for (; m->campo; m++) {
        p = (const char *)s + m->pos;
        if (m->tipo == 's') {
            memcpy(texto, p, m->largo);
            texto[m->largo < sizeof texto ? m->largo : sizeof texto - 1] = 0;
            pon(r, m->campo, texto);
        } else if (m->tipo == 'p')
            pon(r, m->campo, *(const char *const *)p);
        else if (m->tipo == 'i')
            ponNumero(r, m->campo, *(const int *)p);
        else
            ponNumero(r, m->campo, *(const double *)p);
    }
    return r;
}

/* ---------- session and companies ---------- */

static void cierra(void)
{
    int i;
    for (i = 0; i < NTABLAS; i++) vacia(tablas[i]);
    empresa[0] = 0;
}

int fInicioSesionSDKCONTPAQi(const char *usuario, const char *contrasenia) { return OK; }
void fInicioSesionSDK(const char *usuario, const char *contrasenia) {}
int fInicializaLicenseInfo(unsigned char sistema) { return OK; }

int fSetNombrePAQ(const char *nombre)
{
    if (nombre == NULL || *nombre == 0) return E_SDK;
    iniciado = 1;
    return OK;
}

int fInicializaSDK(void) { iniciado = 1; return OK; }
void fTerminaSDK(void) { cierra(); iniciado = 0; }
void fCierraEmpresa(void) { cierra(); }

int fAbreEmpresa(const char *directorio)
{
    struct stat st;
    if (!iniciado) return E_SDK;
    cierra();
    if (directorio == NULL || stat(directorio, &st) != 0 || !S_ISDIR(st.st_mode) || realpath(directorio, empresa) == NULL) {
        empresa[0] = 0;
        return E_RUTA;
    }
    return OK;
}

void fError(int numero, char *mensaje, int largo)
{
    const char *m = numero >= 0 && numero < (int)(sizeof mensajes / sizeof mensajes[0]) ? mensajes[numero] : "Error desconocido.";
    copiaTexto(mensaje, m, largo);
}

static int nEmpresa;

/* Gives the n-th folder (in name order) under Empresas in the current directory. */
static int empresaNumero(int n, int *id, char *nombre, char *directorio)
{
    struct dirent **lista;
    int total, i, hallada = 0;
    char cwd[4096];
    if (getcwd(cwd, sizeof cwd) == NULL) return E_NOEXISTE;
    snprintf(cwd + strlen(cwd), sizeof cwd - strlen(cwd), "/Empresas");
    total = scandir(cwd, &lista, NULL, alphasort);
    for (i = 0; i < total; i++) {
        if (!hallada && lista[i]->d_type == DT_DIR && lista[i]->d_name[0] != '.' && n-- == 0) {
            hallada = 1;
            if (id) *id = nEmpresa + 1;
            copiaTexto(nombre, lista[i]->d_name, 255);
            if (directorio) {
                char ruta[4400];
                snprintf(ruta, sizeof ruta, "%s/%s", cwd, lista[i]->d_name);
                copiaTexto(directorio, ruta, 255);
            }
        }
        free(lista[i]);
    }
    if (total >= 0) free(lista);
    return hallada ? OK : E_NOEXISTE;
}

int fPosPrimerEmpresa(int *id, char *nombre, char *directorio) { nEmpresa = 0; return empresaNumero(0, id, nombre, directorio); }
int fPosSiguienteEmpresa(int *id, char *nombre, char *directorio) { nEmpresa++; return empresaNumero(nEmpresa, id, nombre, directorio); }

/* ---------- products ---------- */

int fBuscaProducto(const char *codigo) { return buscaPor(&productos, "CCODIGOPRODUCTO", codigo); }
int fEditaProducto(void) { return edita(&productos); }
int fInsertaProducto(void) { return inserta(&productos); }
int fSetDatoProducto(const char *campo, const char *valor) { return setDato(&productos, campo, valor); }
int fGuardaProducto(void) { return guardaEdicion(&productos); }
int fLeeDatoProducto(const char *campo, char *valor, int largo) { return leeDato(&productos, campo, valor, largo); }
int fPosPrimerProducto(void) { return posPrimer(&productos); }
int fPosSiguienteProducto(void) { return posSiguiente(&productos); }
int fPosEOFProducto(void) { return posEOF(&productos); }

int fEliminarProducto(const char *codigo)
{
    int e = abierta();
    return e ? e : elimina(&productos, busca(&productos, "CCODIGOPRODUCTO", codigo));
}

int fAltaProducto(int *id, const tProducto *p)
{
    int e = abierta();
    return e ? e : alta(&productos, deEstructura(NULL, mProducto, p), id);
}

int fActualizaProducto(const char *codigo, const tProducto *p)
{
    int e = fBuscaProducto(codigo);
    if (e) return e;
    deEstructura(productos.r[productos.actual], mProducto, p);
    return guarda(&productos);
}

/* ---------- customers and suppliers ---------- */

int fBuscaCteProv(const char *codigo) { return buscaPor(&clientes, "CCODIGOCLIENTE", codigo); }
int fEditaCteProv(void) { return edita(&clientes); }
int fSetDatoCteProv(const char *campo, const char *valor) { return setDato(&clientes, campo, valor); }
int fGuardaCteProv(void) { return guardaEdicion(&clientes); }
int fLeeDatoCteProv(const char *campo, char *valor, int largo) { return leeDato(&clientes, campo, valor, largo); }
int fPosPrimerCteProv(void) { return posPrimer(&clientes); }
int fPosSiguienteCteProv(void) { return posSiguiente(&clientes); }
int fPosEOFCteProv(void) { return posEOF(&clientes); }

int fBuscaIdCteProv(int id)
{
    int e = abierta();
    return e ? e : posiciona(&clientes, buscaId(&clientes, id));
}

int fEliminarCteProv(const char *codigo)
{
    int e = abierta();
    return e ? e : elimina(&clientes, busca(&clientes, "CCODIGOCLIENTE", codigo));
}

int fAltaCteProv(int *id, const tCteProv *c)
{
    int e = abierta();
    return e ? e : alta(&clientes, deEstructura(NULL, mCteProv, c), id);
}

/* ---------- addresses: catalog type 1 customer/supplier, 3 document, 4 company ---------- */

static int buscaDireccion(const char *tipoCatalogo, const char *idCatalogo, int tipoDireccion)
{
    int i, e = abierta();
    if (e) return e;
    carga(&direcciones);
    for (i = 0; i < direcciones.n; i++) {
        Registro *r = direcciones.r[i];
        if (numero(r, "CTIPOCATALOGO") == atof(tipoCatalogo) && (idCatalogo == NULL || numero(r, "CIDCATALOGO") == atof(idCatalogo))
            && (tipoDireccion < 0 || numero(r, "CTIPODIRECCION") == tipoDireccion))
            return posiciona(&direcciones, i);
    }
    return posiciona(&direcciones, -1);
}

int fBuscaDireccionCteProv(const char *codigo, unsigned char tipoDireccion)
{
    int e = fBuscaCteProv(codigo);
    if (e) return e == E_NOEXISTE ? E_CTEPROV : e;
    return buscaDireccion("1", dato(clientes.r[clientes.actual], "CIDCLIENTEPROVEEDOR"), tipoDireccion);
}

int fBuscaDireccionEmpresa(void) { return buscaDireccion("4", NULL, -1); }

int fBuscaDireccionDocumento(int idDocumento, const char *tipoDireccion)
{
    char id[32];
    snprintf(id, sizeof id, "%d", idDocumento);
    return buscaDireccion("3", id, tipoDireccion ? atoi(tipoDireccion) : 0);
}

int fEditaDireccion(void) { return edita(&direcciones); }
int fInsertaDireccion(void) { return inserta(&direcciones); }
int fSetDatoDireccion(const char *campo, const char *valor) { return setDato(&direcciones, campo, valor); }
int fGuardaDireccion(void) { return guardaEdicion(&direcciones); }
int fLeeDatoDireccion(const char *campo, char *valor, int largo) { return leeDato(&direcciones, campo, valor, largo); }

int fAltaDireccion(int *id, const tDireccion *d)
{
    Registro *r;
    int e = abierta();
    char codigo[32];
    if (e) return e;
    memcpy(codigo, d->cCodCteProv, sizeof d->cCodCteProv);
    codigo[sizeof d->cCodCteProv] = 0;
    if (busca(&clientes, "CCODIGOCLIENTE", codigo) < 0) return E_CTEPROV;
    r = deEstructura(NULL, mDireccion, d);
    pon(r, "CIDCATALOGO", dato(clientes.r[busca(&clientes, "CCODIGOCLIENTE", codigo)], "CIDCLIENTEPROVEEDOR"));
    return alta(&direcciones, r, id);
}

int fActualizaDireccion(const tDireccion *d)
{
    char codigo[32];
    int e;
    memcpy(codigo, d->cCodCteProv, sizeof d->cCodCteProv);
    codigo[sizeof d->cCodCteProv] = 0;
    if ((e = fBuscaDireccionCteProv(codigo, (unsigned char)d->cTipoDireccion)) != OK) return e;
    deEstructura(direcciones.r[direcciones.actual], mDireccion, d);
    return guarda(&direcciones);
}

/* ---------- documents and movements ---------- */

static int buscaDocumento(const char *concepto, const char *serie, double folio)
{
    int i;
    carga(&documentos);
    for (i = 0; i < documentos.n; i++) {
        Registro *r = documentos.r[i];
        const char *c = dato(r, "CCODIGOCONCEPTO"), *s = dato(r, "CSERIEDOCUMENTO");
        if (c && strcasecmp(c, concepto ? concepto : "") == 0 && strcasecmp(s ? s : "", serie ? serie : "") == 0
            && numero(r, "CFOLIO") == folio)
            return i;
    }
    return -1;
}

static double siguienteFolio(const char *concepto, const char *serie)
{
    int i;
    double max = 0;
    carga(&documentos);
    for (i = 0; i < documentos.n; i++) {
        const char *c = dato(documentos.r[i], "CCODIGOCONCEPTO"), *s = dato(documentos.r[i], "CSERIEDOCUMENTO");
        if (c && strcasecmp(c, concepto) == 0 && strcasecmp(s ? s : "", serie) == 0 && numero(documentos.r[i], "CFOLIO") > max)
            max = numero(documentos.r[i], "CFOLIO");
    }
    return max + 1;
}

/* The series of a concept is the default one of its record in conceptos.txt, if there is one. */
static const char *serieConcepto(const char *concepto)
{
    int i = busca(&conceptos, "CCODIGOCONCEPTO", concepto);
    const char *s = i >= 0 ? dato(conceptos.r[i], "CSERIEPOROMISION") : NULL;
    return s ? s : "";
}

int fSiguienteFolio(const char *concepto, char *serie, double *folio)
{
    int e = abierta();
    if (e) return e;
    copiaTexto(serie, serieConcepto(concepto ? concepto : ""), 12);
    *folio = siguienteFolio(concepto ? concepto : "", serieConcepto(concepto ? concepto : ""));
    return OK;
}

int fAltaDocumento(int *id, const tDocumento *d)
{
    Registro *r;
    const char *cliente;
    int e = abierta(), i;
    if (e) return e;
    r = deEstructura(NULL, mDocumento, d);
    if (*dato(r, "CCODIGOCONCEPTO") == 0) { libera(r); return E_CODIGO; }
    cliente = dato(r, "CCODIGOCLIENTE");
    if (*cliente) {
        if ((i = busca(&clientes, "CCODIGOCLIENTE", cliente)) < 0) { libera(r); return E_CTEPROV; }
        pon(r, "CIDCLIENTEPROVEEDOR", dato(clientes.r[i], "CIDCLIENTEPROVEEDOR"));
        pon(r, "CRAZONSOCIAL", dato(clientes.r[i], "CRAZONSOCIAL"));
        pon(r, "CRFC", dato(clientes.r[i], "CRFC"));
    }
    if (numero(r, "CFOLIO") == 0)
        ponNumero(r, "CFOLIO", siguienteFolio(dato(r, "CCODIGOCONCEPTO"), dato(r, "CSERIEDOCUMENTO")));
    if (buscaDocumento(dato(r, "CCODIGOCONCEPTO"), dato(r, "CSERIEDOCUMENTO"), numero(r, "CFOLIO")) >= 0) { libera(r); return E_EXISTE; }
    pon(r, "CCANCELADO", "0");
    return alta(&documentos, r, id);
}

int fBuscarIdDocumento(int id)
{
    int e = abierta();
    return e ? e : posiciona(&documentos, buscaId(&documentos, id));
}

int fEditarDocumento(void) { return edita(&documentos); }
int fSetDatoDocumento(const char *campo, const char *valor) { return setDato(&documentos, campo, valor); }
int fGuardaDocumento(void) { return guardaEdicion(&documentos); }
int fLeeDatoDocumento(const char *campo, char *valor, int largo) { return leeDato(&documentos, campo, valor, largo); }

int fDesbloqueaDocumento(void)
{
    int e = abierta();
    if (e) return e;
    libera(documentos.edicion);
    documentos.edicion = NULL;
    return documentos.actual >= 0 && documentos.actual < documentos.n ? OK : E_DOCUMENTO;
}

int fBorraDocumento(void)
{
    const char *id;
    int i, e = abierta();
    if (e) return e;
    if (documentos.actual < 0 || documentos.actual >= documentos.n) return E_DOCUMENTO;
    id = txt(documentos.r[documentos.actual], "CIDDOCUMENTO");
    carga(&movimientos);
    for (i = movimientos.n - 1; i >= 0; i--)
        if (strcmp(txt(movimientos.r[i], "CIDDOCUMENTO"), id) == 0) quita(&movimientos, i);
    if ((e = guarda(&movimientos)) != OK) return e;
    return elimina(&documentos, documentos.actual);
}

static int afecta(const char *concepto, const char *serie, double folio, int afectar)
{
    int i, e = abierta();
    if (e) return e;
    if ((i = buscaDocumento(concepto, serie, folio)) < 0) return E_DOCUMENTO;
    documentos.actual = i;
    pon(documentos.r[i], "CAFECTADO", afectar ? "1" : "0");
    return guarda(&documentos);
}

int fAfectaDocto_Param(const char *concepto, const char *serie, double folio, int afectar) { return afecta(concepto, serie, folio, afectar); }
int fAfectaDocto(const tLlaveDocto *llave, int afectar)
{
    char concepto[32], serie[13];
    memcpy(concepto, llave->aCodConcepto, 31); concepto[31] = 0;
    memcpy(serie, llave->aSerie, 12); serie[12] = 0;
    return afecta(concepto, serie, llave->aFolio, afectar);
}

int fEmitirDocumento(const char *concepto, const char *serie, double folio, const char *contrasenia, const char *adicional)
{
    int i, e = abierta();
    if (e) return e;
    if ((i = buscaDocumento(concepto, serie, folio)) < 0) return E_DOCUMENTO;
    documentos.actual = i;
    pon(documentos.r[i], "CIMPRESO", "1");
    return guarda(&documentos);
}

/* Writes the document and its movements to <company>/<concept><series><folio>.xml (format 0) or to
   <company>/DOCUMENTOS_2/COMERCIAL FINAL/<series><folio>.pdf (a one-page PDF with the same text). */
int fEntregEnDiscoXML(const char *concepto, const char *serie, double folio, int formato, const char *plantilla)
{
    char nombre[512], *texto = NULL, *contenido = NULL, *p;
    const char *id;
    size_t largo, lc, off[6];
    int i, j, e = abierta();
    FILE *f, *t;
    Registro *d;
    if (e) return e;
    if ((i = buscaDocumento(concepto, serie, folio)) < 0) return E_DOCUMENTO;
    d = documentos.r[i];
    id = txt(d, "CIDDOCUMENTO");
    if (formato == 0)
        snprintf(nombre, sizeof nombre, "%s%s%.0f.xml", concepto, serie ? serie : "", folio);
    else {
        mkdir(ruta("DOCUMENTOS_2"), 0777);
        mkdir(ruta("DOCUMENTOS_2/COMERCIAL FINAL"), 0777);
        snprintf(nombre, sizeof nombre, "DOCUMENTOS_2/COMERCIAL FINAL/%s%.0f.pdf", serie ? serie : "", folio);
    }
    t = open_memstream(&texto, &largo);
    fputs(formato == 0 ? "<Documento" : "Documento", t);
    for (j = 0; j < d->n; j++) fprintf(t, formato == 0 ? " %s=\"%s\"" : " %s: %s", d->campo[j], d->valor[j]);
    fputs(formato == 0 ? ">\n" : "\n", t);
    carga(&movimientos);
    for (i = 0; i < movimientos.n; i++) {
        Registro *m = movimientos.r[i];
        if (strcmp(txt(m, "CIDDOCUMENTO"), id) != 0) continue;
        fputs(formato == 0 ? "<Movimiento" : "Movimiento", t);
        for (j = 0; j < m->n; j++) fprintf(t, formato == 0 ? " %s=\"%s\"" : " %s: %s", m->campo[j], m->valor[j]);
        fputs(formato == 0 ? "/>\n" : "\n", t);
    }
    if (formato == 0) fputs("</Documento>\n", t);
    fclose(t);
    if ((f = fopen(ruta(nombre), "wb")) == NULL) { free(texto); return E_ARCHIVO; }
    if (formato == 0)
        fputs(texto, f);
    else {
        t = open_memstream(&contenido, &lc);
        fputs("BT /F1 8 Tf 30 810 Td 10 TL\n(", t);
        for (p = texto; *p; p++) {
            if (*p == '\n') fputs(") '\n(", t);
            else if (*p == '(' || *p == ')' || *p == '\\') { fputc('\\', t); fputc(*p, t); }
            else fputc(*p, t);
        }
        fputs(") ' ET\n", t);
        fclose(t);
        fputs("%PDF-1.4\n", f);
        off[1] = ftell(f); fputs("1 0 obj << /Type /Catalog /Pages 2 0 R >> endobj\n", f);
        off[2] = ftell(f); fputs("2 0 obj << /Type /Pages /Kids [3 0 R] /Count 1 >> endobj\n", f);
        off[3] = ftell(f); fputs("3 0 obj << /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] "
                                 "/Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >> endobj\n", f);
        off[4] = ftell(f); fprintf(f, "4 0 obj << /Length %zu >> stream\n%sendstream endobj\n", lc, contenido);
        off[5] = ftell(f); fputs("5 0 obj << /Type /Font /Subtype /Type1 /BaseFont /Courier >> endobj\n", f);
        off[0] = ftell(f);
        fputs("xref\n0 6\n0000000000 65535 f \n", f);
        for (j = 1; j <= 5; j++) fprintf(f, "%010zu 00000 n \n", off[j]);
        fprintf(f, "trailer << /Size 6 /Root 1 0 R >>\nstartxref\n%zu\n%%%%EOF\n", off[0]);
        free(contenido);
    }
    free(texto);
    return fclose(f) == 0 ? OK : E_ARCHIVO;
}

/* Recomputes the amount of the movement and the totals of its document. */
static void totales(Registro *m)
{
    const char *id = txt(m, "CIDDOCUMENTO");
    double precio = numero(m, "CPRECIO"), unidades = 0, neto = 0;
    int i, d;
    if (precio == 0) precio = dato(m, "CCOSTOUNITARIO") ? numero(m, "CCOSTOUNITARIO") : numero(m, "CCOSTOCAPTURADO");
    ponNumero(m, "CNETO", numero(m, "CUNIDADES") * precio);
    ponNumero(m, "CTOTAL", numero(m, "CUNIDADES") * precio);
    for (i = 0; i < movimientos.n; i++)
        if (strcmp(txt(movimientos.r[i], "CIDDOCUMENTO"), id) == 0) {
            unidades += numero(movimientos.r[i], "CUNIDADES");
            neto += numero(movimientos.r[i], "CNETO");
        }
    if ((d = busca(&documentos, "CIDDOCUMENTO", id)) >= 0) {
        ponNumero(documentos.r[d], "CTOTALUNIDADES", unidades);
        ponNumero(documentos.r[d], "CNETO", neto);
        ponNumero(documentos.r[d], "CTOTAL", neto);
        guarda(&documentos);
    }
}

int fAltaMovimiento(int idDocumento, int *id, const tMovimiento *m)
{
    Registro *r;
    int e = abierta(), i, n = 0;
    char s[32];
    if (e) return e;
    if (buscaId(&documentos, idDocumento) < 0) return E_DOCUMENTO;
    r = deEstructura(NULL, mMovimiento, m);
    if ((i = busca(&productos, "CCODIGOPRODUCTO", dato(r, "CCODIGOPRODUCTO"))) < 0) { libera(r); return E_PRODUCTO; }
    pon(r, "CIDPRODUCTO", dato(productos.r[i], "CIDPRODUCTO"));
    snprintf(s, sizeof s, "%d", idDocumento);
    pon(r, "CIDDOCUMENTO", s);
    carga(&movimientos);
    for (i = 0; i < movimientos.n; i++)
        if (strcmp(txt(movimientos.r[i], "CIDDOCUMENTO"), s) == 0) n++;
    if (numero(r, "CNUMEROMOVIMIENTO") == 0) ponNumero(r, "CNUMEROMOVIMIENTO", n + 1);
    if ((e = alta(&movimientos, r, id)) != OK) return e;
    totales(r);
    return guarda(&movimientos);
}

int fBuscarIdMovimiento(int id)
{
    int e = abierta();
    return e ? e : posiciona(&movimientos, buscaId(&movimientos, id));
}

int fEditarMovimiento(void) { return edita(&movimientos); }
int fSetDatoMovimiento(const char *campo, const char *valor) { return setDato(&movimientos, campo, valor); }
int fLeeDatoMovimiento(const char *campo, char *valor, int largo) { return leeDato(&movimientos, campo, valor, largo); }

int fGuardaMovimiento(void)
{
    int e = guardaEdicion(&movimientos);
    if (e) return e;
    totales(movimientos.r[movimientos.actual]);
    return guarda(&movimientos);
}

int fAltaMovimientoSeriesCapas_Param(const char *idMovimiento, const char *unidades, const char *tipoCambio, const char *series,
                                     const char *pedimento, const char *agencia, const char *fechaPedimento, const char *lote,
                                     const char *fechaFabricacion, const char *fechaCaducidad)
{
    Registro *r;
    int e = abierta();
    if (e) return e;
    if (busca(&movimientos, "CIDMOVIMIENTO", idMovimiento) < 0) return E_NOEXISTE;
    r = calloc(1, sizeof *r);
    pon(r, "CIDMOVIMIENTO", idMovimiento);
    pon(r, "CUNIDADES", unidades);
    pon(r, "CTIPOCAMBIO", tipoCambio);
    pon(r, "CNUMEROSERIE", series);
    pon(r, "CPEDIMENTO", pedimento);
    pon(r, "CADUANA", agencia);
    pon(r, "CFECHAPEDIMENTO", fechaPedimento);
    pon(r, "CNUMEROLOTE", lote);
    pon(r, "CFECHAFABRICACION", fechaFabricacion);
    pon(r, "CFECHACADUCIDAD", fechaCaducidad);
    return alta(&capas, r, NULL);
}

int fCalculaMovtoSerieCapa(int idMovimiento) { return fBuscarIdMovimiento(idMovimiento); }

/* Date as yyyymmdd from "mm/dd/yyyy" (the SDK's form) or "yyyy-mm-dd". */
static long fecha(const char *f)
{
    int a = 0, m = 0, d = 0;
    if (f == NULL) return 0;
    if (sscanf(f, "%d/%d/%d", &m, &d, &a) == 3 || sscanf(f, "%d-%d-%d", &a, &m, &d) == 3) return a * 10000L + m * 100 + d;
    return 0;
}

/* Stock of a product in a warehouse up to a date: the units of the movements of documents taken into account
   (CAFECTADO = 1) whose concept adds stock (CAFECTAEXISTENCIA = 1 in conceptos.txt) or takes it (2). */
int fRegresaExistencia(const char *producto, const char *almacen, const char *anio, const char *mes, const char *dia, double *existencia)
{
    int e = abierta(), i, d, c;
    long hasta;
    *existencia = 0;
    if (e) return e;
    if (busca(&productos, "CCODIGOPRODUCTO", producto) < 0) return E_PRODUCTO;
    hasta = atol(anio) * 10000L + atol(mes) * 100 + atol(dia);
    carga(&movimientos);
    for (i = 0; i < movimientos.n; i++) {
        Registro *m = movimientos.r[i];
        const char *p = dato(m, "CCODIGOPRODUCTO"), *a = dato(m, "CCODIGOALMACEN");
        if (!p || strcasecmp(p, producto) != 0 || !a || strcasecmp(a, almacen) != 0) continue;
        if ((d = busca(&documentos, "CIDDOCUMENTO", dato(m, "CIDDOCUMENTO"))) < 0 || numero(documentos.r[d], "CAFECTADO") != 1) continue;
        if (fecha(dato(documentos.r[d], "CFECHA")) > hasta) continue;
        if ((c = busca(&conceptos, "CCODIGOCONCEPTO", dato(documentos.r[d], "CCODIGOCONCEPTO"))) < 0) continue;
        if (numero(conceptos.r[c], "CAFECTAEXISTENCIA") == 1) *existencia += numero(m, "CUNIDADES");
        if (numero(conceptos.r[c], "CAFECTAEXISTENCIA") == 2) *existencia -= numero(m, "CUNIDADES");
    }
    return OK;
}

/* ---------- units, warehouses, concepts ---------- */

int fBuscaUnidad(const char *nombre) { return buscaPor(&unidades, "CNOMBREUNIDAD", nombre); }
int fLeeDatoUnidad(const char *campo, char *valor, int largo) { return leeDato(&unidades, campo, valor, largo); }
int fPosPrimerUnidad(void) { return posPrimer(&unidades); }
int fPosSiguienteUnidad(void) { return posSiguiente(&unidades); }
int fPosEOFUnidad(void) { return posEOF(&unidades); }

int fAltaUnidad(int *id, tUnidad u)
{
    int e = abierta();
    return e ? e : alta(&unidades, deEstructura(NULL, mUnidad, &u), id);
}

int fPosPrimerAlmacen(void) { return posPrimer(&almacenes); }
int fPosSiguienteAlmacen(void) { return posSiguiente(&almacenes); }
int fPosEOFAlmacen(void) { return posEOF(&almacenes); }
int fLeeDatoAlmacen(const char *campo, char *valor, int largo) { return leeDato(&almacenes, campo, valor, largo); }

int fPosPrimerConceptoDocto(void) { return posPrimer(&conceptos); }
int fPosSiguienteConceptoDocto(void) { return posSiguiente(&conceptos); }
int fPosEOFConceptoDocto(void) { return posEOF(&conceptos); }
int fLeeDatoConceptoDocto(const char *campo, char *valor, int largo) { return leeDato(&conceptos, campo, valor, largo); }
