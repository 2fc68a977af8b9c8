namespace ARQ
{
    // Tipos de documento de la impresión masiva de frmConsultaSolicitudes.
    internal static class CLS_Variables_RecAdq
    {
        internal static class Documentos
        {
            public const int DocumentoSolicitudDP = 1;
            public const int DocumentoOrdenesCompra = 2;
            public const int DocumentoRecepciones = 3;
        }
    }
}
