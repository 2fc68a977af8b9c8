// Stand-in for Microsoft SQL Server: tokenizer, statement splitter and T-SQL → SQLite rewriting
// (inline user functions, STRING_SPLIT and COLUMNPROPERTY become subqueries or expressions where they are called).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>
/// Parses T-SQL text into statements and rewrites their tokens for SQLite. Tokens scans the text
/// into typed tokens. Lote and Leer group those tokens into simple statements, IF … ELSE branches
/// and BEGIN … END blocks. Nombres changes a statement's token list in place: it expands inline
/// functions, drops hints and database prefixes, and replaces catalog names using an IContexto.
/// Traducir then rewrites expressions and clauses in the same list, and LeerFecha reads date
/// strings.
/// </summary>
public enum Clase { Palabra, Nombre, Cadena, Numero, Variable, Simbolo, Crudo }

public class Tok
{
    public Clase K;
    public string T;      // word, name, string value (unquoted), number, @var, symbol or raw SQLite text
    public int Inicio, Fin; // position in the source text
    public Tok(Clase k, string t, int i = 0, int f = 0) { K = k; T = t; Inicio = i; Fin = f; }
    public string U => T.ToUpperInvariant();
    public bool Es(string palabra) => K == Clase.Palabra && string.Equals(T, palabra, StringComparison.OrdinalIgnoreCase);
    public bool EsNombre => K == Clase.Palabra || K == Clase.Nombre;
    public bool Sim(string s) => K == Clase.Simbolo && T == s;
    public override string ToString() => K switch
    {
        Clase.Nombre => T.Contains(']') ? "\"" + T.Replace("\"", "\"\"") + "\"" : "[" + T + "]",
        Clase.Cadena => "'" + T.Replace("'", "''") + "'",
        _ => T
    };
}

// Statements of a batch: simple ones, IF … ELSE, BEGIN … END.
public abstract class Sentencia { }
public class Simple : Sentencia { public List<Tok> T; public string Texto; }
public class Si : Sentencia { public List<Tok> Condicion; public Sentencia Entonces, SiNo; }
public class Bloque : Sentencia { public List<Sentencia> Lista = new(); }

public static class Traductor
{
    // ---- tokenizer ----

    public static List<Tok> Tokens(string s)
    {
        var l = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            int ini = i;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*') { int f = s.IndexOf("*/", i + 2); i = f < 0 ? n : f + 2; continue; }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                l.Add(new Tok(Clase.Cadena, sb.ToString(), ini, i)); continue;
            }
            if (c == '[' || c == '"' || c == '`')
            {
                char cierre = c == '[' ? ']' : c;
                var sb = new StringBuilder(); i++;
                while (i < n) { if (s[i] == cierre) { if (i + 1 < n && s[i + 1] == cierre) { sb.Append(cierre); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                l.Add(new Tok(Clase.Nombre, sb.ToString(), ini, i)); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                l.Add(new Tok(Clase.Numero, s[ini..i], ini, i)); continue;
            }
            if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                var t = s[ini..i];
                l.Add(new Tok(c == '@' ? Clase.Variable : c == '#' ? Clase.Nombre : Clase.Palabra, t, ini, i)); continue;
            }
            string[] dobles = { "<>", "!=", ">=", "<=", "||", "!<", "!>", "+=", "-=", "==" };
            if (i + 1 < n && dobles.Contains(s.Substring(i, 2))) { l.Add(new Tok(Clase.Simbolo, s.Substring(i, 2), ini, i + 2)); i += 2; continue; }
            l.Add(new Tok(Clase.Simbolo, c.ToString(), ini, i + 1)); i++;
        }
        return l;
    }

    public static string Texto(IEnumerable<Tok> t)
    {
        var sb = new StringBuilder();
        Tok ant = null;
        foreach (var x in t)
        {
            if (ant != null && !(x.Sim(".") || ant.Sim(".") || x.Sim(",") || x.Sim(")") || ant.Sim("(") || (x.Sim("(") && ant.K == Clase.Palabra))) sb.Append(' ');
            sb.Append(x.ToString());
            ant = x;
        }
        return sb.ToString();
    }

    public static int Cierre(List<Tok> t, int i)
    {
        int d = 0;
        for (int j = i; j < t.Count; j++)
        {
            if (t[j].Sim("(")) d++;
            else if (t[j].Sim(")") && --d == 0) return j;
        }
        return t.Count - 1;
    }

    // ---- statement splitter ----

    static readonly HashSet<string> Inicios = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "DECLARE", "SET", "IF", "BEGIN", "END", "ELSE",
        "EXEC", "EXECUTE", "USE", "PRINT", "TRUNCATE", "RETURN", "GO", "WHILE", "COMMIT", "ROLLBACK", "DBCC", "RAISERROR", "GRANT" };

    public static List<Sentencia> Lote(string texto)
    {
        var t = Tokens(texto);
        var l = new List<Sentencia>();
        int i = 0;
        while (i < t.Count) { var s = Leer(t, ref i, texto); if (s != null) l.Add(s); }
        return l;
    }

    static Sentencia Leer(List<Tok> t, ref int i, string texto)
    {
        if (t[i].Sim(";") || t[i].Es("GO")) { i++; return null; }
        if (t[i].Es("IF"))
        {
            int j = i + 1, d = 0, casos = 0;
            for (; j < t.Count; j++)
            {
                if (t[j].Sim("(")) d++; else if (t[j].Sim(")")) d--;
                else if (d == 0 && t[j].Es("CASE")) casos++;
                else if (d == 0 && t[j].Es("END") && casos > 0) casos--;
                else if (d == 0 && casos == 0 && t[j].K == Clase.Palabra && Inicios.Contains(t[j].T)) break;
            }
            var si = new Si { Condicion = t.GetRange(i + 1, j - i - 1) };
            i = j;
            while (i < t.Count && si.Entonces == null) si.Entonces = Leer(t, ref i, texto);
            while (i < t.Count && t[i].Sim(";")) i++;
            if (i < t.Count && t[i].Es("ELSE")) { i++; while (i < t.Count && si.SiNo == null) si.SiNo = Leer(t, ref i, texto); }
            return si;
        }
        if (t[i].Es("BEGIN") && !(i + 1 < t.Count && (t[i + 1].Es("TRAN") || t[i + 1].Es("TRANSACTION"))))
        {
            var b = new Bloque();
            i++;
            if (i < t.Count && t[i].Es("TRY")) i++;
            while (i < t.Count && !t[i].Es("END")) { var s = Leer(t, ref i, texto); if (s != null) b.Lista.Add(s); }
            i++;
            return b;
        }
        if (t[i].Es("END") || t[i].Es("ELSE")) { i++; return null; }
        int fin = FinSimple(t, i);
        var r = new Simple { T = t.GetRange(i, fin - i) };
        r.Texto = texto[t[i].Inicio..t[fin - 1].Fin];
        i = fin;
        return r;
    }

    static int FinSimple(List<Tok> t, int i)
    {
        string primero = t[i].U;
        if ((primero == "CREATE" || primero == "ALTER") && i + 1 < t.Count && (t[i + 1].Es("PROCEDURE") || t[i + 1].Es("PROC") || t[i + 1].Es("VIEW") || t[i + 1].Es("FUNCTION") || t[i + 1].Es("TRIGGER")))
            return t.Count;
        int d = 0, casos = 0;
        bool vioSet = false, vioValues = false;
        for (int j = i + 1; j < t.Count; j++)
        {
            var x = t[j];
            if (x.Sim("(")) { d++; continue; }
            if (x.Sim(")")) { d--; continue; }
            if (d > 0) continue;
            if (x.Sim(";")) return j;
            if (x.K != Clase.Palabra) continue;
            string u = x.U;
            if (u == "CASE") { casos++; continue; }
            if (u == "END" && casos > 0) { casos--; continue; }
            if (casos > 0) continue;
            if (u == "VALUES") vioValues = true;
            if (!Inicios.Contains(u)) continue;
            string ant = t[j - 1].U;
            if (u == "SELECT" && (ant == "UNION" || ant == "ALL" || ant == "EXCEPT" || ant == "INTERSECT" || (primero == "INSERT" && !vioValues))) continue;
            if (u == "SET" && primero == "UPDATE" && !vioSet) { vioSet = true; continue; }
            if (u == "ALTER" && primero == "ALTER" && j + 1 < t.Count && t[j + 1].Es("COLUMN")) continue;
            if ((u == "DELETE" || u == "UPDATE") && ant == "ON") continue;
            if (u == "SET" && j >= 2 && t[j - 2].Es("ON")) continue;
            if ((u == "EXEC" || u == "EXECUTE") && primero == "INSERT") continue;
            if (u == "IF" && primero == "DROP" && j == i + 2 && j + 1 < t.Count && t[j + 1].Es("EXISTS")) continue;
            return j;
        }
        return t.Count;
    }

    // ---- rewriting (context given by the engine) ----

    public interface IContexto
    {
        string BdActual { get; }
        IEnumerable<string> Bases();
        bool Adjuntar(string bd);
        bool EsBase(string nombre);
        HashSet<string> Esquemas();
        string TextoFuncion(string nombre);   // CREATE FUNCTION text of a user function, null when there is none
        bool HayModulos();                    // procedures or functions were created in the database
    }

    static readonly HashSet<string> NoEsquemas = new(StringComparer.OrdinalIgnoreCase) { "dbo", "sys", "INFORMATION_SCHEMA", "main", "temp" };
    static readonly HashSet<string> AntesDeTabla = new(StringComparer.OrdinalIgnoreCase) { "FROM", "JOIN", "INTO", "UPDATE", "TABLE" };

    static readonly HashSet<string> Sugerencias = new(StringComparer.OrdinalIgnoreCase) {
        "NOLOCK", "INDEX", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "NOWAIT", "READPAST", "TABLOCK", "TABLOCKX",
        "XLOCK", "PAGLOCK", "NOEXPAND", "READCOMMITTED", "SERIALIZABLE", "REPEATABLEREAD", "PAD_INDEX", "STATISTICS_NORECOMPUTE",
        "IGNORE_DUP_KEY", "ALLOW_ROW_LOCKS", "ALLOW_PAGE_LOCKS", "FILLFACTOR", "DATA_COMPRESSION", "OPTIMIZE_FOR_SEQUENTIAL_KEY" };

    // Names, hints, catalogs: the parts every statement needs, before typing and translation.
    public static void Nombres(List<Tok> t, IContexto ctx)
    {
        Funciones(t, ctx);
        HashSet<string> esquemas = null;
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            // COLLATE name
            if (x.Es("COLLATE") && i + 1 < t.Count) { t.RemoveRange(i, 2); i--; continue; }
            // WITH (NOLOCK) and other hints, also glued to a name: t1WITH(NOLOCK)
            if (x.K == Clase.Palabra && i + 2 < t.Count && t[i + 1].Sim("(") && (t[i + 2].K == Clase.Palabra && Sugerencias.Contains(t[i + 2].T)))
            {
                // Table and query hints such as WITH (NOLOCK) or OPTION (…) are removed and have
                // no effect here, unlike SQL Server, which applies them.
                if (x.Es("WITH") || x.Es("OPTION")) { t.RemoveRange(i, Cierre(t, i + 1) - i + 1); i--; continue; }
                if (x.T.Length > 4 && x.T.EndsWith("WITH", StringComparison.OrdinalIgnoreCase))
                { t[i] = new Tok(Clase.Palabra, x.T[..^4]); t.RemoveRange(i + 1, Cierre(t, i + 1) - i); continue; }
            }
            if (x.Sim("(") && i > 0 && t[i - 1].EsNombre && i + 2 < t.Count && t[i + 1].K == Clase.Palabra && Sugerencias.Contains(t[i + 1].T) && t[i + 2].Sim(")"))
            { t.RemoveRange(i, 3); i--; continue; }
            if (x.Es("OPTION") && i + 1 < t.Count && t[i + 1].Sim("(")) { t.RemoveRange(i, Cierre(t, i + 1) - i + 1); i--; continue; }
            // db.dbo.t, db..t
            if (x.EsNombre && !string.Equals(x.T, "dbo", StringComparison.OrdinalIgnoreCase) && (i == 0 || !t[i - 1].Sim(".")) && i + 3 < t.Count && t[i + 1].Sim(".") &&
                ((t[i + 2].Sim(".") && t[i + 3].EsNombre) ||
                 (i + 4 < t.Count && t[i + 2].EsNombre && string.Equals(t[i + 2].T, "dbo", StringComparison.OrdinalIgnoreCase) && t[i + 3].Sim(".") && t[i + 4].EsNombre)))
            {
                int n = t[i + 2].Sim(".") ? 3 : 4;
                // If a database name is not the current one and cannot be attached, the prefix is
                // dropped. db.dbo.t then reads t from the current database, where SQL Server fails
                // the statement.
                if (string.Equals(x.T, ctx.BdActual, StringComparison.OrdinalIgnoreCase) || !ctx.Adjuntar(x.T)) t.RemoveRange(i, n);
                else t.RemoveRange(i + 1, n - 2);
                i--; continue;
            }
            if (x.EsNombre && string.Equals(x.T, "dbo", StringComparison.OrdinalIgnoreCase) && i + 1 < t.Count && t[i + 1].Sim(".") && (i == 0 || !t[i - 1].Sim(".")))
            { t.RemoveRange(i, 2); i--; continue; }
            // schema.table of the same database (not dbo, not a database): one table named "schema.table"
            if (x.EsNombre && !NoEsquemas.Contains(x.T) && (i == 0 || !t[i - 1].Sim(".")) && i + 2 < t.Count && t[i + 1].Sim(".") && t[i + 2].EsNombre
                && ((esquemas ??= ctx.Esquemas()).Contains(x.T) || i > 0 && t[i - 1].K == Clase.Palabra && AntesDeTabla.Contains(t[i - 1].T) && !(i + 3 < t.Count && t[i + 3].Sim(".")) && !ctx.EsBase(x.T)))
            {
                t[i] = new Tok(Clase.Nombre, x.T + "." + t[i + 2].T, x.Inicio, t[i + 2].Fin);
                t.RemoveRange(i + 1, 2);
                continue;
            }
            // catalogs
            string cat = null; int largo = 1;
            if (i + 2 < t.Count && t[i + 1].Sim(".") && x.EsNombre && t[i + 2].EsNombre)
            {
                string a = x.T.ToUpperInvariant(), b = t[i + 2].T.ToUpperInvariant();
                largo = 3;
                // The INFORMATION_SCHEMA views are rebuilt from sqlite_master and report every
                // table and view in schema 'dbo'. SQL Server reports each object's own schema.
                if (a == "INFORMATION_SCHEMA" && b == "TABLES")
                    cat = "(SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name COLLATE CI_AS AS TABLE_NAME, CASE type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_\\_%' ESCAPE '\\')";
                else if (a == "INFORMATION_SCHEMA" && b == "COLUMNS")
                    cat = "(SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE CI_AS AS TABLE_NAME, p.name COLLATE CI_AS AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, CASE p.\"notnull\" WHEN 1 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, tipobase(p.type) AS DATA_TYPE, longitud(p.type) AS CHARACTER_MAXIMUM_LENGTH FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%')";
                else if (a == "SYS" && b == "COLUMNS")
                    cat = "(SELECT p.name COLLATE CI_AS AS name, lower(m.name) AS object_id, p.cid + 1 AS column_id, 1 - p.\"notnull\" AS is_nullable, 0 AS is_identity FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view'))";
                else if (a == "SYS" && (b == "TABLES" || b == "OBJECTS" || b == "SYSOBJECTS"))
                    cat = Objetos;
                else if (a == "SYS" && b == "DATABASES")
                    cat = "(" + string.Join(" UNION ALL ", ctx.Bases().Select((n, k) => $"SELECT '{n.Replace("'", "''")}' AS name, {k + 1} AS database_id")) + ")";
                else cat = null;
            }
            if (cat == null && x.EsNombre && (x.T.Equals("sysobjects", StringComparison.OrdinalIgnoreCase) || x.T.Equals("sysdatabases", StringComparison.OrdinalIgnoreCase)) && (i == 0 || !t[i - 1].Sim(".")))
            {
                largo = 1;
                cat = x.T.Equals("sysobjects", StringComparison.OrdinalIgnoreCase) ? Objetos
                    : "(" + string.Join(" UNION ALL ", ctx.Bases().Select(n => $"SELECT '{n.Replace("'", "''")}' AS name")) + ")";
            }
            if (cat != null) { t.RemoveRange(i, largo); t.Insert(i, new Tok(Clase.Crudo, cat)); continue; }
            if (x.Es("OBJECT_ID") && i + 1 < t.Count && t[i + 1].Sim("("))
            {
                int c = Cierre(t, i + 1);
                t.Insert(c + 1, new Tok(Clase.Crudo, ")"));
                if (ctx.HayModulos())
                {
                    t.InsertRange(c + 1, t.GetRange(i + 1, c - i).ToList());
                    t.Insert(c + 1, new Tok(Clase.Crudo, "UNION ALL SELECT lower(nombre) FROM __procedimientos WHERE nombre = nombreobjeto"));
                }
                // OBJECT_ID yields a lowercased name as text, or null when nothing matches. SQL
                // Server returns an integer id.
                t[i] = new Tok(Clase.Crudo, "(SELECT lower(name) FROM sqlite_master WHERE type IN ('table','view') AND name COLLATE NOCASE = nombreobjeto");
            }
        }
    }

    // ---- functions: a call of an inline user function (CREATE FUNCTION … RETURNS TABLE AS RETURN (SELECT …), or
    // RETURNS type AS BEGIN RETURN (…) END) becomes its body with the parameters replaced by the arguments (a table
    // as a subquery, a scalar as CAST((…) AS type)); STRING_SPLIT(s, sep) a subquery of its parts (column value) ----

    static readonly HashSet<string> AntesDeFuente = new(StringComparer.OrdinalIgnoreCase) { "FROM", "JOIN" };

    static void Funciones(List<Tok> t, IContexto ctx)
    {
        int veces = 0;
        for (int i = 0; i < t.Count; i++)
        {
            // schema.f( anywhere; f( as a table source; STRING_SPLIT( anywhere
            int n = i, p;
            if (!t[i].EsNombre || i > 0 && t[i - 1].Sim(".")) continue;
            if (i + 3 < t.Count && t[i + 1].Sim(".") && t[i + 2].EsNombre && t[i + 3].Sim("(")) n = i + 2;
            else if (!(i + 1 < t.Count && t[i + 1].Sim("(") && (t[i].Es("STRING_SPLIT") || i > 0 && t[i - 1].K == Clase.Palabra && AntesDeFuente.Contains(t[i - 1].T)))) continue;
            p = n + 1;
            int c = Cierre(t, p);
            var args = Motor.Partes(t, p + 1, c).Select(a => t.GetRange(a.Item1, a.Item2 - a.Item1)).ToList();
            List<Tok> cuerpo;
            if (n == i && t[i].Es("STRING_SPLIT"))
            {
                // Exactly two arguments are accepted and only the value column is produced. Recent
                // SQL Server releases also take a third enable_ordinal argument and then add an
                // ordinal column.
                if (args.Count != 2) throw new ErrorSql("The string_split function requires 2 arguments.", 174);
                cuerpo = Tokens("(SELECT value FROM json_each(partes(@s, @sep)))");
                cuerpo = Sustituir(cuerpo, new() { ("@s", null), ("@sep", null) }, args, "STRING_SPLIT");
                cuerpo.AddRange(AliasDeFuente(t, c, "STRING_SPLIT"));
            }
            else
            {
                var texto = ctx.TextoFuncion(t[n].T);
                if (texto == null) continue;
                cuerpo = Inline(texto, args, t[n].T);
                if (cuerpo[0].Sim("(")) cuerpo.AddRange(AliasDeFuente(t, c, t[n].T));
            }
            // Error 217 is raised after more than 100 expansions in one statement. SQL Server
            // raises it when nesting depth passes 32.
            if (++veces > 100) throw new ErrorSql("Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).", 217);
            t.RemoveRange(i, c - i + 1);
            t.InsertRange(i, cuerpo);
            i--;
        }
    }

    // AS name after a table source that has no alias.
    static List<Tok> AliasDeFuente(List<Tok> t, int c, string nombre)
    {
        var x = c + 1 < t.Count ? t[c + 1] : null;
        bool tiene = x != null && (x.Es("AS") || x.K == Clase.Nombre || x.K == Clase.Palabra && !Tipos.NoAlias.Contains(x.T));
        return tiene ? new List<Tok>() : new List<Tok> { new Tok(Clase.Palabra, "AS"), new Tok(Clase.Nombre, nombre) };
    }

    // Body of an inline function for one call: (SELECT …) for a table, CAST((expr) AS type) for a scalar.
    static List<Tok> Inline(string texto, List<List<Tok>> args, string nombre)
    {
        var f = Tokens(texto);
        int i = 2;
        if (i + 2 < f.Count && f[i + 1].Sim(".")) i += 2;
        if (i + 1 >= f.Count || !f[i + 1].Sim("(")) throw new ErrorSql($"Incorrect syntax in function '{nombre}'.", 102);
        int c = Cierre(f, i + 1);
        var parametros = Motor.Partes(f, i + 2, c).Select(x =>
        {
            int igual = f.FindIndex(x.Item1, x.Item2 - x.Item1, y => y.Sim("="));
            return (f[x.Item1].T, igual < 0 ? null : f.GetRange(igual + 1, x.Item2 - igual - 1));
        }).ToList();
        int r = c + 1, como = r;
        for (int d = 0; como < f.Count && !(d == 0 && f[como].Es("AS")); como++) { if (f[como].Sim("(")) d++; else if (f[como].Sim(")")) d--; }
        if (r + 1 >= f.Count || !f[r].Es("RETURNS") || como >= f.Count) throw new ErrorSql($"Incorrect syntax in function '{nombre}'.", 102);
        bool tabla = f[r + 1].Es("TABLE");
        var tipo = f.GetRange(r + 1, como - r - 1);
        int w = tipo.FindIndex(y => y.Es("WITH"));
        if (w >= 0) tipo.RemoveRange(w, tipo.Count - w);
        var cuerpo = f.GetRange(como + 1, f.Count - como - 1);
        while (cuerpo.Count > 0 && cuerpo[^1].Sim(";")) cuerpo.RemoveAt(cuerpo.Count - 1);
        if (!tabla && cuerpo.Count > 1 && cuerpo[0].Es("BEGIN") && cuerpo[^1].Es("END")) cuerpo = cuerpo.GetRange(1, cuerpo.Count - 2);
        while (cuerpo.Count > 0 && cuerpo[^1].Sim(";")) cuerpo.RemoveAt(cuerpo.Count - 1);
        // Multi-statement table functions (RETURNS @t TABLE …) and scalar functions whose body is
        // not a single RETURN are rejected with error 50000. SQL Server runs both kinds.
        if (f[r + 1].K == Clase.Variable || cuerpo.Count < 2 || !cuerpo[0].Es("RETURN") || !tabla && Lote(Texto(cuerpo)).Count != 1)
            throw new ErrorSql($"Function '{nombre}': only inline functions (RETURN of one query or expression) are supported by this SQL Server stand-in.", 50000);
        cuerpo = Sustituir(cuerpo.GetRange(1, cuerpo.Count - 1), parametros, args, nombre);
        if (!(cuerpo[0].Sim("(") && Cierre(cuerpo, 0) == cuerpo.Count - 1)) { cuerpo.Insert(0, new Tok(Clase.Simbolo, "(")); cuerpo.Add(new Tok(Clase.Simbolo, ")")); }
        if (tabla) return cuerpo;
        var e = new List<Tok> { new Tok(Clase.Palabra, "CAST"), new Tok(Clase.Simbolo, "(") };
        e.AddRange(cuerpo); e.Add(new Tok(Clase.Palabra, "AS")); e.AddRange(tipo); e.Add(new Tok(Clase.Simbolo, ")"));
        return e;
    }

    // Parameters (@name, default or null) → the call's arguments, each in parentheses.
    static List<Tok> Sustituir(List<Tok> cuerpo, List<(string, List<Tok>)> parametros, List<List<Tok>> args, string nombre)
    {
        if (args.Count > parametros.Count) throw new ErrorSql($"Procedure or function {nombre} has too many arguments specified.", 8144);
        var valores = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
        for (int k = 0; k < parametros.Count; k++)
        {
            var (pn, defecto) = parametros[k];
            var a = k < args.Count && !(args[k].Count == 1 && args[k][0].Es("DEFAULT")) ? args[k] : defecto;
            valores[pn] = a ?? throw new ErrorSql($"An insufficient number of arguments were supplied for the procedure or function {nombre}.", 313);
        }
        var r = new List<Tok>();
        foreach (var x in cuerpo)
        {
            if (x.K == Clase.Variable && valores.TryGetValue(x.T, out var v))
            {
                r.Add(new Tok(Clase.Simbolo, "(")); r.AddRange(v); r.Add(new Tok(Clase.Simbolo, ")"));
            }
            else r.Add(x);
        }
        return r;
    }

    const string Objetos = "(SELECT name COLLATE CI_AS AS name, lower(name) AS id, lower(name) AS object_id, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS xtype, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type, CASE type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END AS type_desc FROM sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%')";

    // T-SQL expressions and clauses → SQLite.
    public static void Traducir(List<Tok> t)
    {
        Orden(t);
        AgregadosExternos(t);
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            bool llamada = i + 1 < t.Count && t[i + 1].Sim("(") && !x.Es("TOP");
            if (x.K == Clase.Variable)
            {
                string u = x.U;
                if (u == "@@IDENTITY") t[i] = new Tok(Clase.Crudo, "identidad()");
                else if (u == "@@ROWCOUNT") t[i] = new Tok(Clase.Crudo, "changes()");
                else if (u == "@@VERSION") t[i] = new Tok(Clase.Cadena, "Microsoft SQL Server 2019 (stand-in on SQLite)");
                else if (u == "@@SPID") t[i] = new Tok(Clase.Numero, "51");
                else if (u == "@@ERROR") t[i] = new Tok(Clase.Numero, "0");
                continue;
            }
            if (x.K != Clase.Palabra) continue;
            string p = x.U;
            if (llamada)
            {
                switch (p)
                {
                    case "ISNULL": t[i] = new Tok(Clase.Palabra, "ifnull"); break;
                    case "LEFT": t[i] = new Tok(Clase.Palabra, "sqlleft"); break;
                    case "RIGHT": t[i] = new Tok(Clase.Palabra, "sqlright"); break;
                    case "SUBSTRING": t[i] = new Tok(Clase.Palabra, "substr"); break;
                    case "SCOPE_IDENTITY": t[i] = new Tok(Clase.Palabra, "identidad"); break;
                    case "DATEDIFF": case "DATEADD": case "DATEPART": case "DATENAME":
                        if (i + 2 < t.Count && t[i + 2].EsNombre) t[i + 2] = new Tok(Clase.Cadena, t[i + 2].T.ToLowerInvariant());
                        break;
                    case "CONVERT":
                    {
                        int c = Cierre(t, i + 1), coma = i + 2, d = 0;
                        for (; coma < c; coma++) { if (t[coma].Sim("(")) d++; else if (t[coma].Sim(")")) d--; else if (d == 0 && t[coma].Sim(",")) break; }
                        if (coma >= c) break;
                        var tipo = Texto(t.GetRange(i + 2, coma - i - 2));
                        t.RemoveRange(i + 2, coma - i - 2);
                        t.Insert(i + 2, new Tok(Clase.Cadena, tipo));
                        t[i] = new Tok(Clase.Palabra, "convertir");
                        break;
                    }
                    case "COLUMNPROPERTY":
                    {
                        // the arguments are read in the outer query, the column found in that table's columns
                        int c = Cierre(t, i + 1);
                        var a = Motor.Partes(t, i + 2, c);
                        if (a.Count != 3) break;
                        var r = new List<Tok> { new Tok(Clase.Crudo, "(SELECT __p.cid + 1 FROM (SELECT (") };
                        r.AddRange(t.GetRange(a[0].Item1, a[0].Item2 - a[0].Item1)); r.Add(new Tok(Clase.Crudo, ") AS t, ("));
                        r.AddRange(t.GetRange(a[1].Item1, a[1].Item2 - a[1].Item1)); r.Add(new Tok(Clase.Crudo, ") AS c, ("));
                        r.AddRange(t.GetRange(a[2].Item1, a[2].Item2 - a[2].Item1));
                        r.Add(new Tok(Clase.Crudo, ") AS q) AS __a JOIN pragma_table_info(__a.t) AS __p ON __p.name COLLATE NOCASE = __a.c WHERE lower(__a.q) = 'columnid')"));
                        t.RemoveRange(i, c - i + 1);
                        t.InsertRange(i, r);
                        break;
                    }
                    case "CAST":
                    {
                        int c = Cierre(t, i + 1), a = -1, d = 0;
                        for (int j = i + 2; j < c; j++) { if (t[j].Sim("(")) d++; else if (t[j].Sim(")")) d--; else if (d == 0 && t[j].Es("AS")) a = j; }
                        if (a < 0) break;
                        var tipo = Texto(t.GetRange(a + 1, c - a - 1));
                        t.RemoveRange(a, c - a);
                        t.InsertRange(i + 2, new[] { new Tok(Clase.Cadena, tipo), new Tok(Clase.Simbolo, ",") });
                        t[i] = new Tok(Clase.Palabra, "convertir");
                        break;
                    }
                }
                continue;
            }
            if (p == "CURRENT_TIMESTAMP") { t[i] = new Tok(Clase.Crudo, "getdate()"); continue; }
            if (p == "TRUNCATE" && i + 1 < t.Count && t[i + 1].Es("TABLE")) { t[i] = new Tok(Clase.Palabra, "DELETE"); t[i + 1] = new Tok(Clase.Palabra, "FROM"); continue; }
            if (p == "INSERT" && i + 1 < t.Count && !t[i + 1].Es("INTO") && t[i + 1].EsNombre) { t.Insert(i + 1, new Tok(Clase.Palabra, "INTO")); continue; }
            if (p == "TOP" && i > 0 && (t[i - 1].Es("SELECT") || t[i - 1].Es("DISTINCT") || t[i - 1].Es("ALL")))
            {
                int f = i + 1;
                List<Tok> n;
                if (t[f].Sim("(")) { int c = Cierre(t, f); n = t.GetRange(f, c - f + 1); f = c + 1; }
                else { n = new List<Tok> { t[f] }; f++; }
                // TOP n PERCENT becomes LIMIT n rows and WITH TIES is dropped. SQL Server returns
                // n percent of the rows and also the rows tied with the last one on the ORDER BY.
                if (f < t.Count && t[f].Es("PERCENT")) f++;
                if (f + 1 < t.Count && t[f].Es("WITH") && t[f + 1].Es("TIES")) f += 2;
                t.RemoveRange(i, f - i);
                int d = 0, k = i;
                for (; k < t.Count; k++)
                {
                    if (t[k].Sim("(")) d++;
                    else if (t[k].Sim(")")) { if (--d < 0) break; }
                    else if (d == 0 && (t[k].Es("UNION") || t[k].Es("EXCEPT") || t[k].Es("INTERSECT") || t[k].Sim(";"))) break;
                }
                t.Insert(k, new Tok(Clase.Palabra, "LIMIT"));
                t.InsertRange(k + 1, n);
                i--; continue;
            }
            // OFFSET m ROWS FETCH NEXT n ROWS ONLY
            if (p == "OFFSET" && i + 4 < t.Count && (t[i + 2].Es("ROWS") || t[i + 2].Es("ROW")))
            {
                var m = t[i + 1];
                int f = i + 3;
                if (f + 4 < t.Count + 1 && t[f].Es("FETCH"))
                {
                    var n = t[f + 2];
                    t.RemoveRange(i, f + 5 - i);
                    t.InsertRange(i, new[] { new Tok(Clase.Palabra, "LIMIT"), n, new Tok(Clase.Palabra, "OFFSET"), m });
                }
                else { t.RemoveRange(i, 3); t.InsertRange(i, new[] { new Tok(Clase.Palabra, "LIMIT"), new Tok(Clase.Numero, "-1"), new Tok(Clase.Palabra, "OFFSET"), m }); }
                i += 3; continue;
            }
            if (p == "SELECT") Alias(t, i);
        }
        Sumas(t);
    }

    // ORDER BY name: SQL Server takes an unqualified name for the select list's output column first
    // (SELECT a.Id, b.Id … ORDER BY Id is not ambiguous there), so it becomes the column's position.
    static void Orden(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].Es("SELECT") || i > 0 && (t[i - 1].Es("UNION") || t[i - 1].Es("ALL") || t[i - 1].Es("EXCEPT") || t[i - 1].Es("INTERSECT"))) continue;
            var items = new List<(int, int)>();
            int k = i + 1, d = 0, ini = -1, orden = -1;
            if (k < t.Count && (t[k].Es("DISTINCT") || t[k].Es("ALL"))) k++;
            if (k + 1 < t.Count && t[k].Es("TOP")) { k = t[k + 1].Sim("(") ? Cierre(t, k + 1) + 1 : k + 2; if (k < t.Count && t[k].Es("PERCENT")) k++; if (k + 1 < t.Count && t[k].Es("WITH") && t[k + 1].Es("TIES")) k += 2; }
            ini = k;
            bool enLista = true;
            for (; k < t.Count; k++)
            {
                var x = t[k];
                if (x.Sim("(") || x.Es("CASE")) { d++; continue; }
                if (x.Sim(")") || x.Es("END")) { if (--d < 0) break; continue; }
                if (d > 0) continue;
                if (x.Sim(";")) break;
                if (enLista && (x.Sim(",") || x.Es("FROM") || x.Es("WHERE") || x.Es("GROUP") || x.Es("ORDER") || x.Es("UNION") || x.Es("INTO")))
                {
                    items.Add((ini, k)); ini = k + 1;
                    if (!x.Sim(",")) enLista = false;
                }
                if (x.Es("ORDER") && k + 1 < t.Count && t[k + 1].Es("BY")) { orden = k + 2; break; }
            }
            if (enLista && k > ini) items.Add((ini, k));
            if (orden < 0) continue;
            var nombres = items.Select(p =>
            {
                var (a, b) = p;
                if (b - a >= 3 && t[b - 2].Es("AS") && t[b - 1].EsNombre) return (t[b - 1].T, false);
                if (b - a >= 3 && t[a].EsNombre && t[a + 1].Sim("=")) return (t[a].T, false);
                if (b - a >= 3 && t[b - 2].Sim(".") && t[b - 1].EsNombre) return (t[b - 1].T, true);
                return (null, false);
            }).ToList();
            d = 0;
            for (int j = orden, ini2 = orden; j <= t.Count; j++)
            {
                bool fin = j == t.Count || t[j].Sim(";") || t[j].Es("LIMIT") || t[j].Es("OFFSET") || t[j].Es("FOR") || t[j].Es("OPTION");
                if (!fin && (t[j].Sim("(") || t[j].Es("CASE"))) { d++; continue; }
                if (!fin && (t[j].Sim(")") || t[j].Es("END"))) { if (--d < 0) fin = true; else continue; }
                if (!fin && (d > 0 || !t[j].Sim(","))) continue;
                int f = j;
                if (f - 1 > ini2 && (t[f - 1].Es("ASC") || t[f - 1].Es("DESC"))) f--;
                if (f - ini2 == 1 && t[ini2].EsNombre)
                {
                    int n = nombres.FindIndex(x => x.Item2 && string.Equals(x.Item1, t[ini2].T, StringComparison.OrdinalIgnoreCase));
                    if (n >= 0 && !nombres.Any(x => !x.Item2 && string.Equals(x.Item1, t[ini2].T, StringComparison.OrdinalIgnoreCase)))
                        t[ini2] = new Tok(Clase.Numero, (n + 1).ToString(CultureInfo.InvariantCulture));
                }
                if (fin) break;
                ini2 = j + 1;
            }
        }
    }

    static readonly HashSet<string> Agregados = new(StringComparer.OrdinalIgnoreCase) { "MAX", "MIN", "SUM", "COUNT", "AVG", "COUNT_BIG" };

    // An aggregate in a WHERE clause can only be an outer reference (SQL Server evaluates it in the outer, grouped
    // query): (SELECT agg(…)) makes SQLite do the same.
    static void AgregadosExternos(List<Tok> t)
    {
        var clausula = new Stack<string>();
        string actual = "";
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (x.Sim("(")) { clausula.Push(actual); continue; }
            if (x.Sim(")")) { if (clausula.Count > 0) actual = clausula.Pop(); continue; }
            if (x.K != Clase.Palabra) continue;
            if (x.Es("SELECT") || x.Es("FROM") || x.Es("WHERE") || x.Es("GROUP") || x.Es("HAVING") || x.Es("ORDER") || x.Es("SET") || x.Es("ON")) { actual = x.U; continue; }
            if (actual == "WHERE" && Agregados.Contains(x.T) && i + 1 < t.Count && t[i + 1].Sim("(") && !(i > 0 && t[i - 1].Es("SELECT")))
            {
                int c = Cierre(t, i + 1);
                t.Insert(c + 1, new Tok(Clase.Simbolo, ")"));
                t.Insert(i, new Tok(Clase.Palabra, "SELECT"));
                t.Insert(i, new Tok(Clase.Simbolo, "("));
                i--;
            }
        }
    }

    // SELECT [alias] = expr → SELECT expr AS [alias]
    static void Alias(List<Tok> t, int i)
    {
        int k = i + 1;
        if (k < t.Count && (t[k].Es("DISTINCT") || t[k].Es("ALL"))) k++;
        int inicio = k, d = 0;
        for (; k <= t.Count; k++)
        {
            bool fin = k == t.Count;
            if (!fin)
            {
                if (t[k].Sim("(")) { d++; continue; }
                if (t[k].Sim(")")) { if (--d < 0) fin = true; else continue; }
                if (d > 0) continue;
                if (t[k].Es("FROM") || t[k].Es("WHERE") || t[k].Es("UNION") || t[k].Es("INTO") || t[k].Es("ORDER") || t[k].Es("GROUP") || t[k].Es("LIMIT") || t[k].Sim(";")) fin = true;
            }
            if (fin || t[k].Sim(","))
            {
                if (k - inicio >= 3 && t[inicio].EsNombre && t[inicio + 1].Sim("="))
                {
                    var nombre = t[inicio];
                    t.RemoveRange(inicio, 2);
                    k -= 2;
                    t.InsertRange(k, new[] { new Tok(Clase.Palabra, "AS"), new Tok(Clase.Nombre, nombre.T) });
                    k += 2;
                }
                if (fin) return;
                inicio = k + 1;
            }
        }
    }

    static readonly HashSet<string> NoFunciones = new(StringComparer.OrdinalIgnoreCase) {
        "IN", "EXISTS", "AND", "OR", "NOT", "WHERE", "SELECT", "THEN", "WHEN", "ELSE", "ON", "VALUES", "AS", "FROM", "SET", "BY", "IS", "LIKE", "BETWEEN", "CASE", "RETURN", "INTO", "JOIN" };

    static bool FinOperando(Tok x) => x.K is Clase.Numero or Clase.Cadena or Clase.Variable or Clase.Nombre or Clase.Crudo
        || x.Sim(")") || (x.K == Clase.Palabra && (!NoFunciones.Contains(x.T) || x.Es("END")));

    // a + b → sumar(a, b): numbers add, strings join, as SQL Server decides by the operand types.
    static void Sumas(List<Tok> t)
    {
        for (int i = 1; i < t.Count; i++)
        {
            if (!t[i].Sim("+") || !FinOperando(t[i - 1])) continue;
            int izq = InicioOperando(t, i - 1), der = FinOperandoDer(t, i + 1);
            if (izq < 0 || der < 0) continue;
            var a = t.GetRange(izq, i - izq);
            var b = t.GetRange(i + 1, der - i);
            t.RemoveRange(izq, der - izq + 1);
            var nuevo = new List<Tok> { new Tok(Clase.Palabra, "sumar"), new Tok(Clase.Simbolo, "(") };
            nuevo.AddRange(a); nuevo.Add(new Tok(Clase.Simbolo, ",")); nuevo.AddRange(b); nuevo.Add(new Tok(Clase.Simbolo, ")"));
            t.InsertRange(izq, nuevo);
            i = izq;
        }
    }

    static int PrimarioIzq(List<Tok> t, int j)
    {
        if (j < 0) return -1;
        var x = t[j];
        if (x.Sim(")"))
        {
            int d = 0;
            for (; j >= 0; j--) { if (t[j].Sim(")")) d++; else if (t[j].Sim("(") && --d == 0) break; }
            if (j > 0 && t[j - 1].K == Clase.Palabra && !NoFunciones.Contains(t[j - 1].T)) j--;
            return j;
        }
        if (x.Es("END"))
        {
            int d = 0;
            for (; j >= 0; j--) { if (t[j].Es("END")) d++; else if (t[j].Es("CASE") && --d == 0) break; }
            return j;
        }
        if (x.K is Clase.Numero or Clase.Cadena or Clase.Variable or Clase.Crudo) return j;
        if (x.EsNombre && !NoFunciones.Contains(x.T))
        {
            while (j >= 2 && t[j - 1].Sim(".") && t[j - 2].EsNombre) j -= 2;
            return j;
        }
        return -1;
    }

    static int InicioOperando(List<Tok> t, int j)
    {
        while (true)
        {
            int k = PrimarioIzq(t, j);
            if (k < 0) return -1;
            if (k >= 1 && (t[k - 1].Sim("-") || t[k - 1].Sim("+")) && (k < 2 || !FinOperando(t[k - 2]))) return k - 1;
            if (k >= 2 && (t[k - 1].Sim("*") || t[k - 1].Sim("/") || t[k - 1].Sim("%") || t[k - 1].Sim("-") || t[k - 1].Sim("||")) && FinOperando(t[k - 2]))
            { j = k - 2; continue; }
            return k;
        }
    }

    static int FinOperandoDer(List<Tok> t, int j)
    {
        while (true)
        {
            if (j >= t.Count) return -1;
            if (t[j].Sim("-") || t[j].Sim("+")) j++;
            if (j >= t.Count) return -1;
            var x = t[j];
            int f;
            if (x.Sim("(")) f = Cierre(t, j);
            else if (x.Es("CASE"))
            {
                int d = 0; f = j;
                for (; f < t.Count; f++) { if (t[f].Es("CASE")) d++; else if (t[f].Es("END") && --d == 0) break; }
            }
            else if (x.K == Clase.Palabra && j + 1 < t.Count && t[j + 1].Sim("(") && !NoFunciones.Contains(x.T)) f = Cierre(t, j + 1);
            else if (x.K is Clase.Numero or Clase.Cadena or Clase.Variable or Clase.Crudo) f = j;
            else if (x.EsNombre && !NoFunciones.Contains(x.T))
            {
                f = j;
                while (f + 2 < t.Count && t[f + 1].Sim(".") && t[f + 2].EsNombre) f += 2;
            }
            else return -1;
            if (f + 2 < t.Count && (t[f + 1].Sim("*") || t[f + 1].Sim("/") || t[f + 1].Sim("%") || t[f + 1].Sim("||"))) { j = f + 2; continue; }
            return f;
        }
    }

    // ---- dates written by the program: yyyy-MM-dd, yyyy/MM/dd, dd/MM/yyyy (MM/dd/yyyy when the day is > 12) ----

    static readonly Regex FechaYmd = new(@"^(\d{4})([-/])(\d{1,2})\2(\d{1,2})(?:[ T]+(\d{1,2}):(\d{2})(?::(\d{2})(?:\.(\d{1,7}))?)?\s*([AaPp]\.?\s*[Mm]\.?)?)?$");
    static readonly Regex FechaDmy = new(@"^(\d{1,2})([-/])(\d{1,2})\2(\d{4})(?:[ T]+(\d{1,2}):(\d{2})(?::(\d{2})(?:\.(\d{1,7}))?)?\s*([AaPp]\.?\s*[Mm]\.?)?)?$");

    public static DateTime? LeerFecha(string s)
    {
        s = s.Trim();
        var m = FechaYmd.Match(s);
        int a, me, d;
        if (m.Success) { a = int.Parse(m.Groups[1].Value); me = int.Parse(m.Groups[3].Value); d = int.Parse(m.Groups[4].Value); }
        else
        {
            m = FechaDmy.Match(s);
            if (!m.Success) return null;
            d = int.Parse(m.Groups[1].Value); me = int.Parse(m.Groups[3].Value); a = int.Parse(m.Groups[4].Value);
            // A slash or dash date without a leading year is read day first. Month first is used
            // only when the second number exceeds 12 and the first does not, so 03/04/2020 is 3
            // April and 04/13/2020 is 13 April. SQL Server follows SET DATEFORMAT instead, which
            // is month first under us_english.
            if (me > 12 && d <= 12) (d, me) = (me, d);
        }
        if (a < 1 || me < 1 || me > 12 || d < 1 || d > DateTime.DaysInMonth(a, me)) return null;
        var f = new DateTime(a, me, d);
        if (m.Groups[5].Success)
        {
            int h = int.Parse(m.Groups[5].Value);
            var ampm = m.Groups[9].Value.ToUpperInvariant();
            if (ampm.StartsWith("P") && h < 12) h += 12;
            if (ampm.StartsWith("A") && h == 12) h = 0;
            if (h > 23) return null;
            f = f.AddHours(h).AddMinutes(int.Parse(m.Groups[6].Value));
            if (m.Groups[7].Success) f = f.AddSeconds(int.Parse(m.Groups[7].Value));
            if (m.Groups[8].Success) f = f.AddTicks((long)(double.Parse("0." + m.Groups[8].Value, CultureInfo.InvariantCulture) * TimeSpan.TicksPerSecond));
        }
        return f;
    }

    public static string FechaIso(string s) => s.Length >= 8 && s.Length <= 30 && char.IsDigit(s[0]) && LeerFecha(s) is DateTime f ? Motor.TextoFecha(f) : null;
}
