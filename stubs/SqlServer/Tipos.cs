// Stand-in for Microsoft SQL Server: result types as SQL Server gives them, and the T-SQL
// functions SQLite lacks (registered on each SQLite connection).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

/// <summary>
/// Types SQLite results the way SQL Server would report them, rewrites comparisons and date strings
/// in a token list as SQL Server would convert them, and registers T-SQL functions on each SQLite
/// connection; in the cases noted below it gives other results than SQL Server.
/// </summary>
public class Tipos
{
    readonly Motor motor;
    readonly Dictionary<string, (object, string)> vars;
    readonly Dictionary<string, string> columnas = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, Dictionary<string, string>> porAlias = new(StringComparer.OrdinalIgnoreCase);

    public Tipos(Motor m, Dictionary<string, (object, string)> v) { motor = m; vars = v; }

    // SQL Server type and name of each item of the select list (t[0] is SELECT), null when unknown.
    public List<(string tipo, string nombre)> Pistas(List<Tok> t)
    {
        int i = 1;
        if (i < t.Count && (t[i].Es("DISTINCT") || t[i].Es("ALL"))) i++;
        if (i < t.Count && t[i].Es("TOP"))
        {
            i++;
            if (i < t.Count && t[i].Sim("(")) i = Traductor.Cierre(t, i) + 1; else i++;
            if (i < t.Count && t[i].Es("PERCENT")) i++;
            if (i + 1 < t.Count && t[i].Es("WITH") && t[i + 1].Es("TIES")) i += 2;
        }
        var partes = Motor.Partes(t, i, t.Count, true, out int fin);
        if (fin < t.Count && t[fin].Es("FROM")) Tablas(t, fin + 1);
        var r = new List<(string, string)>();
        foreach (var (a, b) in partes)
        {
            var e = t.GetRange(a, b - a);
            if (e.Count == 1 && e[0].Sim("*") || e.Count >= 2 && e[^1].Sim("*") && e[^2].Sim(".")) return null;
            string alias = null;
            if (e.Count >= 3 && e[^2].Es("AS")) { alias = e[^1].T; e = e.GetRange(0, e.Count - 2); }
            else if (e.Count >= 3 && e[0].EsNombre && e[1].Sim("=")) { alias = e[0].T; e = e.GetRange(2, e.Count - 2); }
            else if (e.Count >= 2 && (e[^1].K == Clase.Nombre || e[^1].K == Clase.Palabra && !e[^1].Es("END")) && !e[^2].Sim(".")
                     && (e[^2].Sim(")") || e[^2].K is Clase.Palabra or Clase.Nombre or Clase.Numero or Clase.Cadena or Clase.Variable))
            { alias = e[^1].T; e = e.GetRange(0, e.Count - 1); }
            string nombre = alias ?? (Punteado(e) ? e[^1].T : "");
            r.Add((Inferir(e), nombre));
        }
        return r;
    }

    // Operands of + - * / % at the top level of an expression.
    static List<List<Tok>> Operandos(List<Tok> e)
    {
        var r = new List<List<Tok>>();
        int d = 0, ini = 0;
        for (int k = 0; k < e.Count; k++)
        {
            var x = e[k];
            if (x.Sim("(") || x.Es("CASE")) d++;
            else if (x.Sim(")") || x.Es("END")) d--;
            else if (d == 0 && k > ini && x.K == Clase.Simbolo && x.T is "+" or "-" or "*" or "/" or "%"
                     && (e[k - 1].K is Clase.Numero or Clase.Cadena or Clase.Variable or Clase.Nombre or Clase.Palabra || e[k - 1].Sim(")")))
            { r.Add(e.GetRange(ini, k - ini)); ini = k + 1; }
        }
        r.Add(e.GetRange(ini, e.Count - ini));
        return r;
    }

    static bool Punteado(List<Tok> e) => e.Count % 2 == 1 && e.Select((x, k) => k % 2 == 0 ? x.EsNombre : x.Sim(".")).All(b => b);

    void Tablas(List<Tok> t, int i)
    {
        int d = 0;
        bool espera = true;
        for (; i < t.Count; i++)
        {
            var x = t[i];
            if (x.Sim("(")) { d++; espera = false; continue; }
            if (x.Sim(")")) { if (--d < 0) return; continue; }
            if (d > 0) continue;
            if (x.Es("WHERE") || x.Es("GROUP") || x.Es("ORDER") || x.Es("UNION") || x.Es("HAVING") || x.Es("SET") || x.Es("VALUES") || x.Es("SELECT")) return;
            if (x.Sim(",") || x.Es("JOIN")) { espera = true; continue; }
            if (espera && x.EsNombre)
            {
                string esquema = "main", tabla = x.T;
                if (i + 2 < t.Count && t[i + 1].Sim(".") && t[i + 2].EsNombre) { esquema = x.T; tabla = t[i + 2].T; i += 2; }
                if (tabla.StartsWith("#")) esquema = "temp";
                var propias = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                try
                {
                    var r = motor.Ejecutar("SELECT name, type FROM pragma_table_info(@t, @s)", new() { ["@t"] = (tabla, null), ["@s"] = (esquema, null) });
                    foreach (var f in r.Filas) { columnas.TryAdd((string)f[0], (string)f[1]); propias.TryAdd((string)f[0], (string)f[1]); }
                }
                catch (ErrorSql) { }
                porAlias[tabla] = propias;
                int k = i + 1;
                if (k < t.Count && t[k].Es("AS")) k++;
                if (k < t.Count && (t[k].K == Clase.Nombre || t[k].K == Clase.Palabra && !NoAlias.Contains(t[k].T))) porAlias[t[k].T] = propias;
            }
            espera = false;
        }
    }

    public static readonly HashSet<string> NoAlias = new(StringComparer.OrdinalIgnoreCase) {
        "WHERE", "GROUP", "ORDER", "UNION", "HAVING", "SET", "VALUES", "SELECT", "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS", "ON", "WITH", "EXCEPT", "INTERSECT", "DEFAULT", "OUTPUT", "LIMIT", "OPTION" };

    static readonly HashSet<string> Primero = new(StringComparer.OrdinalIgnoreCase) { "SUM", "MAX", "MIN", "AVG", "ABS", "ROUND", "ISNULL", "COALESCE", "IFNULL", "FLOOR", "CEILING" };
    static readonly HashSet<string> Enteros = new(StringComparer.OrdinalIgnoreCase) { "COUNT", "DATEDIFF", "DATEPART", "YEAR", "MONTH", "DAY", "LEN", "CHARINDEX", "DATALENGTH" };
    static readonly HashSet<string> Textos = new(StringComparer.OrdinalIgnoreCase) { "LEFT", "RIGHT", "SUBSTRING", "UPPER", "LOWER", "LTRIM", "RTRIM", "TRIM", "REPLACE", "FORMAT", "CONCAT", "CHAR", "NEWID", "DB_NAME", "DATENAME" };

    string Inferir(List<Tok> e)
    {
        while (e.Count > 2 && e[0].Sim("(") && Traductor.Cierre(e, 0) == e.Count - 1)
        {
            if (e[1].Es("SELECT")) { var p = new Tipos(motor, vars).Pistas(e.GetRange(1, e.Count - 2)); return p?.Count > 0 ? p[0].tipo : null; }
            e = e.GetRange(1, e.Count - 2);
        }
        if (e.Count == 0) return null;
        if (e.Count == 1)
        {
            var x = e[0];
            switch (x.K)
            {
                case Clase.Numero:
                    int punto = x.T.IndexOf('.');
                    // An integer literal above int's range is typed bigint here, whereas SQL
                    // Server types such a constant as numeric with scale 0 (3000000000 is
                    // numeric(10,0) there).
                    return punto < 0 ? (long.TryParse(x.T, out var n) && n <= int.MaxValue ? "int" : "bigint") : $"decimal(38,{x.T.Length - punto - 1})";
                case Clase.Cadena: return "varchar";
                case Clase.Variable:
                    if (x.U == "@@IDENTITY") return "numeric(38,0)";
                    if (x.U == "@@ROWCOUNT" || x.U == "@@ERROR" || x.U == "@@SPID") return "int";
                    return vars != null && vars.TryGetValue(x.T, out var v) ? v.Item2 : null;
                case Clase.Palabra: case Clase.Nombre:
                    return columnas.TryGetValue(x.T, out var tc) ? tc : null;
            }
            return null;
        }
        if (Punteado(e))
            return e.Count == 3 && porAlias.TryGetValue(e[0].T, out var propias) ? (propias.TryGetValue(e[2].T, out var tp) ? tp : null)
                : columnas.TryGetValue(e[^1].T, out var tc) ? tc : null;
        if (e[0].Sim("-")) return Inferir(e.GetRange(1, e.Count - 1));
        var ops = Operandos(e);
        if (ops.Count > 1)
        {
            var ts = ops.Select(Inferir).ToList();
            if (ts.Any(x => Tipo(x) == null)) return null;
            var orden = new[] { TipoSql.NVarChar, TipoSql.Bit, TipoSql.TinyInt, TipoSql.SmallInt, TipoSql.Int, TipoSql.BigInt, TipoSql.Decimal, TipoSql.Float, TipoSql.DateTime };
            var mayor = ts.OrderByDescending(x => Array.IndexOf(orden, Tipo(x).Tipo)).First();
            // The scale of a decimal result is the largest operand scale for every operator here;
            // SQL Server derives it per operator, so a product of decimal(10,2) and decimal(10,3)
            // has scale 5 there but 3 here.
            return Tipo(mayor).Tipo == TipoSql.Decimal ? $"decimal(38,{ts.Max(x => Tipo(x).Tipo == TipoSql.Decimal ? Tipo(x).Escala : 0)})" : mayor;
        }
        // Only the first THEN branch decides the type here, and IIF below uses only its second
        // argument, whereas SQL Server takes the highest-precedence type among all THEN and ELSE
        // results, or both IIF results.
        if (e[0].Es("CASE"))
        {
            int d = 0, ini = -1;
            for (int k = 0; k < e.Count; k++)
            {
                if (e[k].Sim("(")) d++; else if (e[k].Sim(")")) d--;
                else if (e[k].Es("CASE")) d++;
                else if (e[k].Es("END")) { if (--d == 0 && ini >= 0) return Inferir(e.GetRange(ini, k - ini)); }
                else if (d == 1 && e[k].Es("THEN") && ini < 0) ini = k + 1;
                else if (d == 1 && ini >= 0 && (e[k].Es("WHEN") || e[k].Es("ELSE"))) return Inferir(e.GetRange(ini, k - ini));
            }
            return null;
        }
        if (e[0].K == Clase.Palabra && e[1].Sim("("))
        {
            int c = Traductor.Cierre(e, 1);
            string f = e[0].U;
            if (c != e.Count - 1) return f is "ROW_NUMBER" or "RANK" or "DENSE_RANK" ? "bigint" : null;
            var args = Motor.Partes(e, 2, c, false, out _);
            List<Tok> Arg(int k) => k < args.Count ? e.GetRange(args[k].Item1, args[k].Item2 - args[k].Item1) : new List<Tok>();
            if (f == "COUNT_BIG") return "bigint";
            if (Enteros.Contains(f)) return "int";
            if (Textos.Contains(f)) return "nvarchar";
            if (f is "GETDATE" or "SYSDATETIME" or "DATEADD" or "EOMONTH" or "GETUTCDATE") return "datetime";
            if (f is "SCOPE_IDENTITY" or "IDENT_CURRENT") return "numeric(38,0)";
            if (f == "IIF") return Inferir(Arg(1));
            if (f == "CONVERT") return Traductor.Texto(Arg(0));
            if (f == "CAST")
            {
                int a = e.FindLastIndex(c - 1, c - 2, x => x.Es("AS"));
                return a < 0 ? null : Traductor.Texto(e.GetRange(a + 1, c - a - 1));
            }
            // COALESCE takes its first argument's type here, where SQL Server uses the
            // highest-precedence argument type; SUM of a tinyint or smallint keeps that type here,
            // where SQL Server returns int.
            if (Primero.Contains(f))
            {
                var t = Inferir(Arg(0));
                if (f == "AVG" || f == "SUM") return t != null && Tipo(t)?.Tipo == TipoSql.Decimal ? $"decimal(38,{Tipo(t).Escala})" : t;
                return t;
            }
        }
        return null;
    }

    // ---- comparisons: SQL Server converts the operand of lower type precedence (a string) to the other's type ----

    static readonly HashSet<string> Limites = new(StringComparer.OrdinalIgnoreCase) { "WHERE", "AND", "OR", "NOT", "ON", "WHEN", "HAVING" };
    static readonly HashSet<string> Fines = new(StringComparer.OrdinalIgnoreCase) {
        "AND", "OR", "THEN", "WHEN", "ELSE", "END", "ORDER", "GROUP", "HAVING", "UNION", "WHERE", "FROM", "JOIN", "INNER", "CROSS", "FULL", "OUTER",
        "EXCEPT", "INTERSECT", "IS", "LIKE", "NOT", "IN", "BETWEEN", "AS", "OFFSET", "FOR", "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "IF", "EXEC", "EXECUTE", "OPTION", "ESCAPE" };
    static readonly string[] Operadores = { "=", "<>", "!=", "<", ">", "<=", ">=", "!<", "!>" };

    static bool EsNumerico(string tipo) => Tipo(tipo)?.Tipo is TipoSql.Int or TipoSql.BigInt or TipoSql.SmallInt or TipoSql.TinyInt or TipoSql.Bit or TipoSql.Decimal or TipoSql.Float;
    static bool EsTexto(string tipo) => Tipo(tipo)?.Tipo == TipoSql.NVarChar;
    static bool EsFecha(string tipo) => Tipo(tipo)?.Tipo == TipoSql.DateTime;

    // Where the operand ending at j begins (-1 when the operator is not a comparison of a condition).
    static int Izquierdo(List<Tok> t, int j)
    {
        int d = 0, k = j;
        for (; k >= 0; k--)
        {
            var x = t[k];
            if (x.Sim(")") || x.Es("END")) { d++; continue; }
            if (x.Sim("(") || x.Es("CASE")) { if (--d < 0) break; continue; }
            if (d > 0) continue;
            if (x.K == Clase.Crudo || x.K == Clase.Palabra && Limites.Contains(x.T)) break;
            if (x.Sim(",") || x.K == Clase.Palabra && Fines.Contains(x.T) || Operadores.Any(x.Sim)) return -1;
        }
        return k < 0 || k == j ? -1 : k + 1;
    }

    // Where the operand beginning at j ends (exclusive).
    static int Derecho(List<Tok> t, int j)
    {
        int d = 0, k = j;
        for (; k < t.Count; k++)
        {
            var x = t[k];
            if (x.Sim("(")) { d++; continue; }
            if (x.Es("CASE")) { d++; continue; }
            if (x.Sim(")") || x.Es("END")) { if (--d < 0) break; continue; }
            if (d > 0) continue;
            if (x.Sim(",") || x.Sim(";") || x.K == Clase.Crudo || Operadores.Any(x.Sim) || x.K == Clase.Palabra && Fines.Contains(x.T)) break;
            if ((x.Es("LEFT") || x.Es("RIGHT")) && !(k + 1 < t.Count && t[k + 1].Sim("("))) break;
        }
        return k;
    }

    // Makes the operand t[a..b) compare as SQL Server does with an operand of type otro; returns the change in length.
    int Ajustar(List<Tok> t, int a, int b, string otro)
    {
        if (b <= a) return 0;
        bool literal = b - a == 1 && t[a].K == Clase.Cadena;
        if (PonerFecha(t, a, b, otro)) return 0;
        if (otro == null) return 0;
        var propio = Inferir(t.GetRange(a, b - a));
        if (EsNumerico(otro) && EsTexto(propio))
        {
            if (literal && decimal.TryParse(t[a].T.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out _)) { t[a] = new Tok(Clase.Numero, t[a].T.Trim()); return 0; }
            t.Insert(b, new Tok(Clase.Simbolo, ")"));
            t.InsertRange(a, new[] { new Tok(Clase.Palabra, "numero"), new Tok(Clase.Simbolo, "(") });
            return 3;
        }
        if (EsFecha(otro) && EsTexto(propio) && !literal)
        {
            t.Insert(b, new Tok(Clase.Simbolo, ")"));
            t.InsertRange(a, new[] { new Tok(Clase.Palabra, "fecha"), new Tok(Clase.Simbolo, "(") });
            return 3;
        }
        return 0;
    }

    // Comparisons (= <> < > <= >= IN BETWEEN) of a number with a string compare as numbers, of a date with a string as
    // dates; date strings become ISO where they go into a date column. Other string literals stay as written.
    public void Comparar(List<Tok> t)
    {
        for (int k = 0; k < t.Count; k++)
            if (t[k].Es("FROM") || t[k].Es("JOIN") || t[k].Es("UPDATE") || t[k].Es("INTO")) Tablas(t, k + 1);
        for (int o = t.Count - 1; o > 0; o--)
        {
            var x = t[o];
            bool en = x.Es("IN") && o + 1 < t.Count && t[o + 1].Sim("(") && !(o + 2 < t.Count && t[o + 2].Es("SELECT"));
            bool entre = x.Es("BETWEEN");
            if (!(en || entre || Operadores.Any(x.Sim))) continue;
            int fi = (en || entre) && t[o - 1].Es("NOT") ? o - 1 : o;
            int ini = Izquierdo(t, fi - 1);
            if (ini < 0) continue;
            var izq = t.GetRange(ini, fi - ini);
            var ti = Inferir(izq);
            if (en)
            {
                int c = Traductor.Cierre(t, o + 1);
                var partes = Motor.Partes(t, o + 2, c);
                string td = null;
                for (int p = partes.Count - 1; p >= 0; p--)
                {
                    var (a, b) = partes[p];
                    td ??= Inferir(t.GetRange(a, b - a));
                    Ajustar(t, a, b, ti);
                }
                if (td != null) Ajustar(t, ini, fi, td);
                continue;
            }
            if (entre)
            {
                int y = Derecho(t, o + 1);
                if (y >= t.Count || !t[y].Es("AND")) continue;
                int f = Derecho(t, y + 1);
                var tb = Inferir(t.GetRange(o + 1, y - o - 1));
                Ajustar(t, y + 1, f, ti);
                Ajustar(t, o + 1, y, ti);
                Ajustar(t, ini, fi, tb);
                continue;
            }
            int fin = Derecho(t, o + 1);
            var der = t.GetRange(o + 1, fin - o - 1);
            var td2 = Inferir(der);
            Ajustar(t, o + 1, fin, ti);
            Ajustar(t, ini, fi, td2);
        }
        Destinos(t);
    }

    // A date string (yyyyMMdd and '' too) t[a..b) set against a column of type tipo, written into it or compared with it,
    // becomes the date as the database keeps it; returns whether it did.
    bool PonerFecha(List<Tok> t, int a, int b, string tipo)
    {
        if (b - a != 1 || t[a].K != Clase.Cadena) return false;
        if (!EsTexto(tipo) && Traductor.FechaIso(t[a].T) is string iso) t[a] = new Tok(Clase.Cadena, iso);
        else if (EsFecha(tipo) && Funciones.Fecha(t[a].T) is DateTime f) t[a] = new Tok(Clase.Cadena, Motor.TextoFecha(f));
        else return false;
        return true;
    }

    // Date strings going into date columns: INSERT … VALUES / SELECT, UPDATE … SET.
    void Destinos(List<Tok> t)
    {
        if (t.Count < 3) return;
        if (t[0].Es("INSERT"))
        {
            int i = t[1].Es("INTO") ? 2 : 1;
            if (i >= t.Count || !porAlias.TryGetValue(t[i].T, out var propias)) return;
            int j = i + 1;
            List<string> cols;
            if (j < t.Count && t[j].Sim("("))
            {
                int c = Traductor.Cierre(t, j);
                cols = Motor.Partes(t, j + 1, c).Select(p => t[p.Item2 - 1].T).ToList();
                j = c + 1;
            }
            else cols = propias.Keys.ToList();
            string TipoDe(int n) => n < cols.Count && propias.TryGetValue(cols[n], out var tc) ? tc : null;
            if (j < t.Count && t[j].Es("VALUES"))
            {
                for (int k = j + 1; k < t.Count && t[k].Sim("("); )
                {
                    int c = Traductor.Cierre(t, k);
                    var partes = Motor.Partes(t, k + 1, c);
                    for (int n = 0; n < partes.Count; n++) PonerFecha(t, partes[n].Item1, partes[n].Item2, TipoDe(n));
                    k = c + 1;
                    if (k < t.Count && t[k].Sim(",")) k++;
                }
            }
            else if (j < t.Count && t[j].Es("SELECT"))
            {
                int k = j + 1;
                if (k < t.Count && (t[k].Es("DISTINCT") || t[k].Es("ALL"))) k++;
                var partes = Motor.Partes(t, k, t.Count, true, out _);
                for (int n = 0; n < partes.Count; n++) PonerFecha(t, partes[n].Item1, partes[n].Item2, TipoDe(n));
            }
        }
        else if (t[0].Es("UPDATE"))
        {
            int s = t.FindIndex(x => x.Es("SET"));
            if (s < 0) return;
            var partes = Motor.Partes(t, s + 1, t.Count, true, out _);
            foreach (var (a, b) in partes)
            {
                int igual = a + 1 < b && t[a + 1].Sim("=") ? a + 1 : a + 3 < b && t[a + 1].Sim(".") && t[a + 3].Sim("=") ? a + 3 : -1;
                if (igual < 0) continue;
                PonerFecha(t, igual + 1, b, Inferir(t.GetRange(a, igual - a)));
            }
        }
    }

    // ---- SQL Server type of a declared type name ----

    public static Columna Tipo(string decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        var d = decl.Replace("[", "").Replace("]", "").Replace("\"", "").Trim().ToLowerInvariant();
        int p = d.IndexOf('(');
        string b = (p < 0 ? d : d[..p]).Trim().Split(' ')[0];
        var args = p < 0 ? new string[0] : d[(p + 1)..].TrimEnd(')', ' ').Split(',');
        byte Arg(int k, byte def) => k < args.Length && byte.TryParse(args[k].Trim(), out var v) ? v : def;
        var c = new Columna();
        switch (b)
        {
            case "int": case "integer": c.Tipo = TipoSql.Int; break;
            case "bigint": c.Tipo = TipoSql.BigInt; break;
            case "smallint": c.Tipo = TipoSql.SmallInt; break;
            case "tinyint": c.Tipo = TipoSql.TinyInt; break;
            case "bit": case "boolean": case "bool": c.Tipo = TipoSql.Bit; break;
            case "float": case "real": case "double": c.Tipo = TipoSql.Float; break;
            case "decimal": case "numeric": case "dec": c.Tipo = TipoSql.Decimal; c.Precision = 38; c.Escala = Arg(1, 0); break;
            case "money": case "smallmoney": c.Tipo = TipoSql.Decimal; c.Escala = 4; break;
            case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": c.Tipo = TipoSql.DateTime; break;
            // time and uniqueidentifier come back as strings here, and datetimeoffset as a
            // DateTime without its offset, where SqlClient gives TimeSpan, Guid and
            // DateTimeOffset.
            case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "uniqueidentifier":
            case "xml": case "sysname": case "time": case "varchar2": case "nvarchar2": case "clob": case "string":
                c.Tipo = TipoSql.NVarChar; break;
            case "binary": case "varbinary": case "image": case "blob": case "rowversion": c.Tipo = TipoSql.VarBinary; break;
            default: return null;
        }
        return c;
    }

    public static Resultado Tipar(Resultado r, List<(string tipo, string nombre)> pistas)
    {
        if (pistas != null && pistas.Count != r.Columnas.Count) pistas = null;
        var s = new Resultado();
        for (int i = 0; i < r.Columnas.Count; i++)
        {
            var c = Tipo(r.Columnas[i].Declarado) ?? Tipo(pistas?[i].tipo) ?? PorValores(r.Filas.Select(f => f[i]));
            c.Nombre = pistas != null ? pistas[i].nombre : r.Columnas[i].Nombre;
            s.Columnas.Add(c);
        }
        foreach (var f in r.Filas)
            s.Filas.Add(f.Select((v, i) => Valor(v, s.Columnas[i])).ToArray());
        return s;
    }

    static Columna PorValores(IEnumerable<object> vs)
    {
        var t = TipoSql.Int;
        bool alguno = false;
        foreach (var v in vs)
        {
            if (v == null) continue;
            alguno = true;
            if (v is string) return new Columna { Tipo = TipoSql.NVarChar };
            if (v is byte[]) return new Columna { Tipo = TipoSql.VarBinary };
            if (v is double) t = TipoSql.Float;
            else if (t == TipoSql.Int && (long)v is > int.MaxValue or < int.MinValue) t = TipoSql.BigInt;
        }
        return new Columna { Tipo = alguno ? t : TipoSql.NVarChar };
    }

    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static object Valor(object v, Columna c)
    {
        if (v == null) return null;
        try
        {
            switch (c.Tipo)
            {
                case TipoSql.Int: case TipoSql.BigInt: case TipoSql.SmallInt: case TipoSql.TinyInt:
                    // A string such as '1.7' is parsed as a decimal and truncated to 1 here, where
                    // SQL Server fails to convert a varchar with a decimal point to an integer
                    // type.
                    long n = v switch { long l => l, double d => (long)Math.Truncate(d), string s => long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l2) ? l2 : (long)decimal.Parse(s.Trim(), Inv), _ => throw new FormatException() };
                    // Only int is range-checked; a smallint or tinyint value outside its range
                    // passes through here, where SQL Server raises an arithmetic overflow error.
                    if (c.Tipo == TipoSql.Int && (n > int.MaxValue || n < int.MinValue)) throw new ErrorSql($"Arithmetic overflow error converting expression to data type int.", 8115);
                    return n;
                case TipoSql.Bit:
                    return v switch { long l => l != 0, double d => d != 0, string s => s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) ? true : s.Trim() == "0" || s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) ? false : throw new FormatException(), _ => throw new FormatException() };
                case TipoSql.Float:
                    return v switch { long l => (double)l, double d => d, string s => double.Parse(s.Trim(), Inv), _ => throw new FormatException() };
                case TipoSql.Decimal:
                    return v switch { long l => (decimal)l, double d => (decimal)d, string s => decimal.Parse(s.Trim(), NumberStyles.Float, Inv), _ => throw new FormatException() };
                case TipoSql.DateTime:
                    // Funciones.Fecha reads a long from 17530101 to 99991231 that parses as
                    // yyyyMMdd as that calendar date, whereas SQL Server counts an integer as days
                    // from 1900-01-01 and overflows on a number that large.
                    return v switch
                    {
                        string s => Funciones.Fecha(s) ?? throw new ErrorSql("Conversion failed when converting date and/or time from character string.", 241),
                        long l => Funciones.Fecha(l).Value,
                        double d => new DateTime(1900, 1, 1).AddDays(d),
                        _ => throw new FormatException()
                    };
                case TipoSql.NVarChar:
                    return v switch { string s => s, long l => l.ToString(Inv), double d => d.ToString(Inv), byte[] b => Encoding.UTF8.GetString(b), _ => v.ToString() };
                case TipoSql.VarBinary:
                    return v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, Inv));
            }
        }
        catch (Exception e) when (e is FormatException or OverflowException or InvalidCastException)
        {
            throw new ErrorSql($"Conversion failed when converting the value '{v}' to data type {c.Tipo.ToString().ToLowerInvariant()}.", 245);
        }
        return v;
    }
}

static class Funciones
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    // '' (or blanks) as a date, as SQL Server converts it.
    public static readonly DateTime Vacia = new(1900, 1, 1);

    // Dates as stored: ISO text, other text the program wrote, yyyyMMdd, days since 1900, or '' (1900-01-01).
    public static DateTime? Fecha(object v) => v switch
    {
        string s when s.Trim().Length == 0 => Vacia,
        string s => Traductor.LeerFecha(s) ?? (s.Length == 8 && DateTime.TryParseExact(s, "yyyyMMdd", Inv, DateTimeStyles.None, out var f8) ? f8
            : DateTime.TryParse(s, Inv, DateTimeStyles.None, out var f) ? f : null),
        long l when l >= 17530101 && l <= 99991231 && DateTime.TryParseExact(l.ToString(Inv), "yyyyMMdd", Inv, DateTimeStyles.None, out var f8) => f8,
        long l => new DateTime(1900, 1, 1).AddDays(l),
        double d => new DateTime(1900, 1, 1).AddDays(d),
        _ => null
    };

    static bool EsNumero(object v) => v is long or double;
    static double Num(object v) => v is long l ? l : v is double d ? d : double.Parse(Convert.ToString(v, Inv).Trim(), Inv);
    static string Txt(object v) => v switch { null => null, string s => s, double d => d.ToString(Inv), byte[] b => Encoding.UTF8.GetString(b), _ => Convert.ToString(v, Inv) };

    static void F(SqliteConnection cn, string nombre, Func<object[], object> f) =>
        cn.CreateFunction(nombre, (object[] a) =>
        {
            for (int i = 0; i < a.Length; i++) if (a[i] is DBNull) a[i] = null;
            return f(a);
        });

    public static void Registrar(SqliteConnection cn, Motor m)
    {
        cn.CreateCollation("CI_AS", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), Inv, CompareOptions.IgnoreCase));
        F(cn, "getdate", a => Motor.TextoFecha(DateTime.Now));
        F(cn, "sysdatetime", a => Motor.TextoFecha(DateTime.Now));
        F(cn, "newid", a => Guid.NewGuid().ToString().ToUpperInvariant());
        F(cn, "db_name", a => m.BdActual);
        F(cn, "upper", a => Txt(a[0])?.ToUpperInvariant());
        F(cn, "lower", a => Txt(a[0])?.ToLowerInvariant());
        F(cn, "len", a => a[0] == null ? null : (long)Txt(a[0]).TrimEnd(' ').Length);
        // DATALENGTH counts characters here, so for nvarchar text it gives half of SQL Server's
        // figure, which is two bytes per character.
        F(cn, "datalength", a => a[0] == null ? null : a[0] is byte[] b ? b.Length : (long)Txt(a[0]).Length);
        F(cn, "charindex", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            int ini = a.Length > 2 && a[2] != null ? Math.Max(0, (int)Num(a[2]) - 1) : 0;
            var s = Txt(a[1]);
            return ini > s.Length ? 0L : (long)(s.IndexOf(Txt(a[0]), ini, StringComparison.OrdinalIgnoreCase) + 1);
        });
        // A negative length is clamped to 0 and gives an empty string here, for both LEFT and
        // RIGHT; SQL Server raises an invalid length error instead.
        F(cn, "sqlleft", a => a[0] == null || a[1] == null ? null : Txt(a[0])[..Math.Clamp((int)Num(a[1]), 0, Txt(a[0]).Length)]);
        F(cn, "sqlright", a => a[0] == null || a[1] == null ? null : Txt(a[0])[^Math.Clamp((int)Num(a[1]), 0, Txt(a[0]).Length)..]);
        F(cn, "year", a => Fecha(a[0]) is DateTime f ? f.Year : null);
        F(cn, "month", a => Fecha(a[0]) is DateTime f ? f.Month : null);
        F(cn, "day", a => Fecha(a[0]) is DateTime f ? f.Day : null);
        // FLOOR and CEILING return a double for any input here, where SQL Server returns the
        // input's own type, so an integer stays an integer there.
        F(cn, "floor", a => a[0] == null ? null : Math.Floor(Num(a[0])));
        F(cn, "ceiling", a => a[0] == null ? null : Math.Ceiling(Num(a[0])));
        F(cn, "datepart", a => Fecha(a[1]) is DateTime f ? Parte(Txt(a[0]), f) : null);
        F(cn, "datename", a => Fecha(a[1]) is DateTime f ? (Txt(a[0]) is "month" or "mm" or "m" ? f.ToString("MMMM", Inv) : Txt(a[0]) is "weekday" or "dw" ? f.ToString("dddd", Inv) : Parte(Txt(a[0]), f).ToString()) : null);
        // DATEADD adds days for microsecond, nanosecond or any other unlisted part here, unlike
        // SQL Server.
        F(cn, "dateadd", a =>
        {
            if (a[1] == null || Fecha(a[2]) is not DateTime f) return null;
            double n = Num(a[1]);
            return Motor.TextoFecha(Txt(a[0]) switch
            {
                "year" or "yy" or "yyyy" => f.AddYears((int)n),
                "quarter" or "qq" or "q" => f.AddMonths(3 * (int)n),
                "month" or "mm" or "m" => f.AddMonths((int)n),
                "week" or "wk" or "ww" => f.AddDays(7 * (int)n),
                "hour" or "hh" => f.AddHours((int)n),
                "minute" or "mi" or "n" => f.AddMinutes((int)n),
                "second" or "ss" or "s" => f.AddSeconds((int)n),
                "millisecond" or "ms" => f.AddMilliseconds((int)n),
                _ => f.AddDays((int)n)
            });
        });
        // Results are long with no range check here, where SQL Server's DATEDIFF returns int and
        // raises an error beyond it; milliseconds exceed int after about 24.8 days (2147483647
        // ms).
        F(cn, "datediff", a =>
        {
            if (Fecha(a[1]) is not DateTime x || Fecha(a[2]) is not DateTime y) return null;
            return Txt(a[0]) switch
            {
                "year" or "yy" or "yyyy" => (long)(y.Year - x.Year),
                "quarter" or "qq" or "q" => (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3),
                "month" or "mm" or "m" => (long)((y.Year - x.Year) * 12 + y.Month - x.Month),
                "week" or "wk" or "ww" => (long)Math.Floor(((y.Date - x.Date).TotalDays + (int)x.DayOfWeek) / 7),
                "hour" or "hh" => (long)(Trunc(y, TimeSpan.TicksPerHour) - Trunc(x, TimeSpan.TicksPerHour)),
                "minute" or "mi" or "n" => (long)(Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)),
                "second" or "ss" or "s" => (long)(Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)),
                "millisecond" or "ms" => (long)(y - x).TotalMilliseconds,
                _ => (long)(y.Date - x.Date).TotalDays
            };
        });
        F(cn, "format", a =>
        {
            if (a[0] == null || a[1] == null) return null;
            var cul = a.Length > 2 && a[2] != null ? CultureInfo.GetCultureInfo(Txt(a[2])) : CultureInfo.GetCultureInfo("en-US");
            // A string that does not read as a date comes back unchanged here, where SQL Server
            // rejects character input to FORMAT.
            if (a[0] is string s) return Fecha(s) is DateTime f ? f.ToString(Txt(a[1]), cul) : s;
            return a[0] is long l ? l.ToString(Txt(a[1]), cul) : Num(a[0]).ToString(Txt(a[1]), cul);
        });
        F(cn, "convertir", a => Convertir(Txt(a[0]), a[1], a.Length > 2 && a[2] != null ? (int)Num(a[2]) : -1));
        F(cn, "sumar", a =>
        {
            object x = a[0], y = a[1];
            if (x == null || y == null) return null;
            if (x is long l1 && y is long l2) return l1 + l2;
            if (EsNumero(x) && EsNumero(y)) return Num(x) + Num(y);
            if (x is string && y is string) return (string)x + (string)y;
            var (s, n) = x is string ? ((string)x, y) : ((string)y, x);
            // With a long as the other operand, '1.5' still adds as a double here ('1.5' + 1 gives
            // 2.5), where SQL Server converts the string to int and fails.
            if (double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d)) return n is long ln && long.TryParse(s.Trim(), out var ls) ? ln + ls : d + Num(n);
            if (Traductor.LeerFecha(s) is DateTime f) return Motor.TextoFecha(f.AddDays(Num(n)));
            throw new InvalidOperationException($"Conversion failed when converting the varchar value '{s}' to data type int.");
        });
        // LIKE always ignores case here, since the regex is built with IgnoreCase, where SQL
        // Server follows the collation of the operands.
        F(cn, "like", a => a[0] == null || a[1] == null ? null : Como(Txt(a[0]), a.Length > 2 ? Txt(a[2]) : null).IsMatch(Txt(a[1])) ? 1L : 0L);
        F(cn, "identidad", a => m.Identidad);
        F(cn, "numero", a => a[0] is string s ? Numero(s) : a[0]);
        F(cn, "fecha", a => a[0] is string s ? (Fecha(s) is DateTime f ? Motor.TextoFecha(f) : throw new InvalidOperationException("Conversion failed when converting date and/or time from character string.")) : a[0]);
        F(cn, "partes", a => a[0] == null || a[1] == null ? "[]" : System.Text.Json.JsonSerializer.Serialize(Txt(a[0]).Split(Txt(a[1]))));
        F(cn, "nombreobjeto", a =>
        {
            var p = Txt(a[0])?.Split('.').Select(x => x.Trim('[', ']', '"', ' ')).ToArray();
            return p == null ? null : p.Length >= 2 && p[^2] != "" && !p[^2].Equals("dbo", StringComparison.OrdinalIgnoreCase) ? p[^2] + "." + p[^1] : p[^1];
        });
        F(cn, "tipobase", a => Txt(a[0])?.Split('(')[0].Trim().ToLowerInvariant() is string b && b == "integer" ? "int" : Txt(a[0])?.Split('(')[0].Trim().ToLowerInvariant());
        F(cn, "longitud", a =>
        {
            var s = Txt(a[0]); int p = s?.IndexOf('(') ?? -1;
            if (p < 0) return null;
            var n = s[(p + 1)..].TrimEnd(')').Split(',')[0].Trim();
            return n.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1L : long.TryParse(n, out var l) ? l : null;
        });
    }

    // A string compared with a number, converted as SQL Server does ('' is 0).
    static object Numero(string s)
    {
        s = s.Trim();
        if (s == "") return 0L;
        if (long.TryParse(s, NumberStyles.Integer, Inv, out var l)) return l;
        if (double.TryParse(s, NumberStyles.Float, Inv, out var d)) return d;
        // 'true' and 'false' become 1 and 0 for any numeric comparison here, and '1.5' becomes a
        // double; SQL Server accepts those words only for bit and fails converting '1.5' to int.
        if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
        if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
        throw new InvalidOperationException($"Conversion failed when converting the varchar value '{s}' to data type int.");
    }

    static long Trunc(DateTime f, long tics) => f.Ticks / tics;

    static readonly System.Collections.Concurrent.ConcurrentDictionary<string, Regex> Patrones = new();

    // LIKE without case, with SQL Server's [a-z] classes.
    static Regex Como(string patron, string esc) => Patrones.GetOrAdd(patron + "\0" + esc, _ =>
    {
        var sb = new StringBuilder("^");
        for (int i = 0; i < patron.Length; i++)
        {
            char c = patron[i];
            if (esc != null && esc.Length > 0 && c == esc[0] && i + 1 < patron.Length) sb.Append(Regex.Escape(patron[++i].ToString()));
            else if (c == '%') sb.Append(".*");
            else if (c == '_') sb.Append('.');
            else if (c == '[' && patron.IndexOf(']', i + 1) is int f && f > i + 1)
            {
                var clase = patron[(i + 1)..f].Replace("\\", "\\\\");
                sb.Append('[').Append(clase).Append(']');
                i = f;
            }
            else sb.Append(Regex.Escape(c.ToString()));
        }
        return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
    });

    /// <summary>
    /// week and weekday are fixed to Sunday as first day whatever SET DATEFIRST holds, where SQL
    /// Server follows that setting; parts not listed, such as iso_week or microsecond, give the day
    /// of month here.
    /// </summary>
    static long Parte(string p, DateTime f) => p switch
    {
        "year" or "yy" or "yyyy" => f.Year,
        "quarter" or "qq" or "q" => (f.Month - 1) / 3 + 1,
        "month" or "mm" or "m" => f.Month,
        "dayofyear" or "dy" or "y" => f.DayOfYear,
        "week" or "wk" or "ww" => CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(f, CalendarWeekRule.FirstDay, DayOfWeek.Sunday),
        "weekday" or "dw" => (int)f.DayOfWeek + 1,
        "hour" or "hh" => f.Hour,
        "minute" or "mi" or "n" => f.Minute,
        "second" or "ss" or "s" => f.Second,
        "millisecond" or "ms" => f.Millisecond,
        _ => f.Day
    };

    // CONVERT(type, value, style) and CAST(value AS type).
    static object Convertir(string tipo, object v, int estilo)
    {
        if (v == null) return null;
        var c = Tipos.Tipo(tipo);
        string b = tipo.ToLowerInvariant().Split('(')[0].Trim();
        if (b == "date") return Fecha(v) is DateTime d0 ? d0.ToString("yyyy-MM-dd", Inv) : throw Error(v, tipo);
        if (b == "time")
        {
            var t = Fecha(v) ?? (TimeSpan.TryParse(Txt(v), Inv, out var ts) ? DateTime.Today + ts : throw Error(v, tipo));
            return estilo == 0 || estilo == 100 ? t.ToString("h:mmtt", Inv) : t.ToString("HH:mm:ss", Inv);
        }
        if (c == null) return v;
        switch (c.Tipo)
        {
            case TipoSql.NVarChar:
            {
                string s;
                if (estilo >= 0 && v is string sv && sv.Trim().Length > 0 && Fecha(v) is DateTime f) s = ConEstilo(f, estilo);
                else s = Txt(v);
                int p = tipo.IndexOf('(');
                if (p > 0 && int.TryParse(tipo[(p + 1)..].TrimEnd(')', ' '), out var n) && s.Length > n) s = s[..n];
                else if (p < 0 && s.Length > 30) s = s[..30];
                return s;
            }
            case TipoSql.DateTime:
                return Fecha(v) is DateTime f2 ? Motor.TextoFecha(f2) : throw Error(v, tipo);
            case TipoSql.Decimal:
                // Precision is ignored here, so a value too large for the declared precision comes
                // back rounded, where SQL Server raises an arithmetic overflow error.
                return Math.Round(Num(v), c.Escala, MidpointRounding.AwayFromZero);
            default:
            {
                var r = Tipos.Valor(v, c);
                return r switch { bool x => x ? 1L : 0L, decimal m => (double)m, _ => r };
            }
        }
    }

    static Exception Error(object v, string tipo) => new InvalidOperationException($"Conversion failed when converting '{v}' to data type {tipo}.");

    static string ConEstilo(DateTime f, int estilo) => estilo switch
    {
        1 => f.ToString("MM/dd/yy", Inv), 101 => f.ToString("MM/dd/yyyy", Inv),
        2 => f.ToString("yy.MM.dd", Inv), 102 => f.ToString("yyyy.MM.dd", Inv),
        3 => f.ToString("dd/MM/yy", Inv), 103 => f.ToString("dd/MM/yyyy", Inv),
        4 => f.ToString("dd.MM.yy", Inv), 104 => f.ToString("dd.MM.yyyy", Inv),
        5 => f.ToString("dd-MM-yy", Inv), 105 => f.ToString("dd-MM-yyyy", Inv),
        6 => f.ToString("dd MMM yy", Inv), 106 => f.ToString("dd MMM yyyy", Inv),
        7 => f.ToString("MMM dd, yy", Inv), 107 => f.ToString("MMM dd, yyyy", Inv),
        8 or 108 => f.ToString("HH:mm:ss", Inv),
        10 => f.ToString("MM-dd-yy", Inv), 110 => f.ToString("MM-dd-yyyy", Inv),
        11 => f.ToString("yy/MM/dd", Inv), 111 => f.ToString("yyyy/MM/dd", Inv),
        12 => f.ToString("yyMMdd", Inv), 112 => f.ToString("yyyyMMdd", Inv),
        20 or 120 => f.ToString("yyyy-MM-dd HH:mm:ss", Inv),
        21 or 121 => f.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv),
        23 => f.ToString("yyyy-MM-dd", Inv),
        126 => f.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
        _ => f.ToString("MMM d yyyy h:mmtt", Inv)
    };
}
