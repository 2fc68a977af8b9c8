/*
 * Loads the embedded table into a dictionary on the first Obtener call and answers every later
 * call from memory; the reader classes only forward their id here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Sistema_Presupuesto
{
    // La tabla única de cadenas del programa (Cadenas.tsv, recurso incrustado): "id<TAB>texto" por línea,
    // con \n, \r, \t y \\ escapados. Todas las clases lectoras (StringDecoder, Cadenas, clsChar…) leen de aquí.
    internal static class TablaCadenas
    {
        private static Dictionary<int, string> tabla;

        public static string Obtener(int id)
        {
            if (tabla == null)
                tabla = Cargar();
            string texto;
            if (!tabla.TryGetValue(id, out texto))
                throw new KeyNotFoundException("Cadena " + id + " no encontrada");
            return texto;
        }

        private static Dictionary<int, string> Cargar()
        {
            var resultado = new Dictionary<int, string>();
            using (Stream s = typeof(TablaCadenas).Assembly.GetManifestResourceStream("Sistema_Presupuesto.Cadenas.tsv"))
            using (var lector = new StreamReader(s, Encoding.UTF8))
            {
                string linea;
                while ((linea = lector.ReadLine()) != null)
                {
                    int tab = linea.IndexOf('\t');
                    // Lines with no tab, or with the tab first, have no id and are skipped; a
                    // non-numeric id makes int.Parse throw, and a repeated id keeps its last text.
                    if (tab <= 0)
                        continue;
                    resultado[int.Parse(linea.Substring(0, tab))] = Desescapar(linea.Substring(tab + 1));
                }
            }
            return resultado;
        }

        private static string Desescapar(string texto)
        {
            if (texto.IndexOf('\\') < 0)
                return texto;
            var sb = new StringBuilder(texto.Length);
            for (int i = 0; i < texto.Length; i++)
            {
                char c = texto[i];
                // A backslash takes the next character: n, r and t become control characters, and
                // any other character, such as a second backslash, stands for itself, so a\nb
                // becomes a, line break, b; a backslash at the very end is kept.
                if (c == '\\' && i + 1 < texto.Length)
                {
                    char n = texto[++i];
                    sb.Append(n == 'n' ? '\n' : n == 'r' ? '\r' : n == 't' ? '\t' : n);
                }
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
