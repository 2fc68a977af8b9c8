/*
 * Builds T-SQL text for schema updates that add nullable columns and fill two of them.
 * agregarColumna wraps each column in its own IF block that runs the ALTER only when the table
 * exists and lacks the column, so a script can be rerun without error. The methods only return
 * text, and the caller runs it. The referencia and padre columns of the solicitudes table must
 * exist before the update built from the _2 and _3 pair runs.
 */
using System.Text;

namespace Sistema_Presupuesto
{
    // Scripts de actualizacion de la base de datos (ClsBaseDatos.ActualizarBaseDatos).
    internal static class ActualizacionTablas
    {
        /// <summary>
        /// For ("t", "c", "int NULL") it returns four lines: the IF test on [dbo].[t] and column c,
        /// then BEGIN, then ALTER TABLE [dbo].[t] ADD [c] int NULL, then END.
        /// </summary>
        private static string agregarColumna(string tabla, string columna, string tipo)
        {
            StringBuilder Q = new StringBuilder();
            // Type N'U' limits OBJECT_ID to user tables, so an absent table skips the block
            // instead of failing the ALTER.
            Q.AppendLine("IF OBJECT_ID(N'[dbo].[" + tabla + "]', N'U') IS NOT NULL AND NOT EXISTS (SELECT * FROM sys.columns WHERE name = N'" + columna + "' AND object_id = OBJECT_ID(N'[dbo].[" + tabla + "]'))");
            Q.AppendLine("BEGIN");
            Q.AppendLine("   ALTER TABLE [dbo].[" + tabla + "] ADD [" + columna + "] " + tipo);
            Q.AppendLine("END");
            return Q.ToString();
        }

        internal static string ALTER_Tabla_TipoCambioDORRIMEX_1()
        {
            return agregarColumna("tipo_cambioDORRIMEX", "moneda_id", "nvarchar(2) NULL")
                + agregarColumna("tipo_cambioDORRIMEX", "usuario_crea", "nvarchar(30) NULL")
                + agregarColumna("tipo_cambioDORRIMEX", "fecha_creacion", "datetime NULL");
        }

        internal static string ALTER_Tabla_SolicitudesDORRIMEX_1()
        {
            return agregarColumna("solicitudes_dorrimex", "referencia", "nvarchar(50) NULL")
                + agregarColumna("solicitudes_dorrimex", "padre", "int NULL")
                + agregarColumna("solicitudes_dorrimex", "estatus", "int NULL");
        }

        // Tabla que actualiza ClsBaseDatos con setUpdateQuery(tabla, campos, "").
        internal static string ALTER_Tabla_SolicitudesDORRIMEX_2()
        {
            return "[dbo].[solicitudes_dorrimex]";
        }

        // Campos de esa actualizacion con su filtro (el llamador no manda condicion).
        internal static string ALTER_Tabla_SolicitudesDORRIMEX_3()
        {
            // For a row with id_solicitud 57 this sets referencia to '57' and padre to 57; the IS
            // NULL test leaves rows that are already filled alone on a rerun.
            return "referencia = CONVERT(nvarchar(50), id_solicitud), padre = id_solicitud WHERE referencia IS NULL";
        }

        /// <summary>
        /// These tables get one column per method, so each call returns a single block.
        /// </summary>
        internal static string ALTER_Tabla_CotizacionesDORRIMEX_1()
        {
            return agregarColumna("CotizacionesDORRIMEX", "referencia", "nvarchar(50) NULL");
        }

        internal static string ALTER_Tabla_CotizacionesDORRIMEX_2()
        {
            return agregarColumna("CotizacionesDORRIMEX", "referencia_solicitud", "nvarchar(50) NULL");
        }

        internal static string ALTER_Tabla_CotizacionesDORRIMEX_3()
        {
            return agregarColumna("CotizacionesDORRIMEX", "padre", "int NULL");
        }

        internal static string ALTER_Tabla_CotizacionesDORRIMEX_4()
        {
            return agregarColumna("CotizacionesDORRIMEX", "estatus", "int NULL");
        }

        internal static string ALTER_Tabla_ordenCompraDORRIMEX_1()
        {
            return agregarColumna("ordenCompraDORRIMEX", "referencia", "nvarchar(50) NULL");
        }

        internal static string ALTER_Tabla_ordenCompraDORRIMEX_2()
        {
            return agregarColumna("ordenCompraDORRIMEX", "referencia_solicitud", "nvarchar(50) NULL");
        }

        internal static string ALTER_Tabla_ordenCompraDORRIMEX_3()
        {
            return agregarColumna("ordenCompraDORRIMEX", "padre", "int NULL");
        }

        internal static string ALTER_Tabla_ordenCompraDORRIMEX_4()
        {
            return agregarColumna("ordenCompraDORRIMEX", "estatus", "int NULL");
        }
    }
}
