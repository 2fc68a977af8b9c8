// Stand-in for Microsoft SQL Server: CREATE TABLE and ALTER TABLE in T-SQL, done on SQLite
// (IDENTITY → AUTOINCREMENT, SQL Server type names kept as declared types, text columns
// compared without case and trailing blanks, ALTER COLUMN / ADD CONSTRAINT DEFAULT by rebuilding the table).
namespace SqlServerStandIn;

public class Ddl
{
    readonly Motor m;
    public Ddl(Motor motor) { m = motor; }

    static readonly HashSet<string> Restricciones = new(StringComparer.OrdinalIgnoreCase) {
        "CONSTRAINT", "PRIMARY", "NOT", "NULL", "DEFAULT", "UNIQUE", "IDENTITY", "CHECK", "REFERENCES", "COLLATE", "FOREIGN", "AUTOINCREMENT", "ROWGUIDCOL" };
    static readonly HashSet<string> Sobran = new(StringComparer.OrdinalIgnoreCase) { "CLUSTERED", "NONCLUSTERED", "ROWGUIDCOL", "SPARSE", "FILESTREAM" };

    static Tok P(string s) => new Tok(Clase.Palabra, s);
    static Tok S(string s) => new Tok(Clase.Simbolo, s);

    // One column definition → SQLite.
    static List<Tok> Columna(List<Tok> e, out bool identidad, out string tipo)
    {
        identidad = false;
        var r = new List<Tok> { e[0] };
        int i = 1;
        var tt = new List<Tok>();
        if (i < e.Count && e[i].EsNombre && !Restricciones.Contains(e[i].T))
        {
            tt.Add(new Tok(Clase.Palabra, e[i++].T));
            if (i < e.Count && e[i].Sim("("))
            {
                int c = Traductor.Cierre(e, i);
                if (!(c == i + 2 && e[i + 1].Es("max"))) tt.AddRange(e.GetRange(i, c - i + 1));
                i = c + 1;
            }
        }
        var resto = new List<Tok>();
        for (; i < e.Count; i++)
        {
            if (e[i].Es("IDENTITY")) { identidad = true; if (i + 1 < e.Count && e[i + 1].Sim("(")) i = Traductor.Cierre(e, i + 1); continue; }
            if (e[i].K == Clase.Palabra && Sobran.Contains(e[i].T)) continue;
            if (e[i].Es("NOT") && i + 2 < e.Count && e[i + 1].Es("FOR") && e[i + 2].Es("REPLICATION")) { i += 2; continue; }
            resto.Add(e[i]);
        }
        tipo = tt.Count > 0 ? Traductor.Texto(tt) : "";
        if (Tipos.Tipo(tipo)?.Tipo == TipoSql.DateTime)
            for (int k = 0; k < resto.Count; k++)
                if (resto[k].K == Clase.Cadena && Traductor.FechaIso(resto[k].T) is string iso) resto[k] = new Tok(Clase.Cadena, iso);
        Traductor.Traducir(resto);
        resto = Defaults(resto);
        if (identidad)
        {
            for (int k = 0; k < resto.Count - 1; k++)
                if (resto[k].Es("PRIMARY") && resto[k + 1].Es("KEY")) { resto.RemoveRange(k, 2); while (k < resto.Count && (resto[k].Es("ASC") || resto[k].Es("DESC"))) resto.RemoveAt(k); }
            r.Add(P("INTEGER")); r.Add(P("PRIMARY")); r.Add(P("KEY")); r.Add(P("AUTOINCREMENT"));
        }
        else
        {
            r.AddRange(tt);
            if (Tipos.Tipo(tipo)?.Tipo == TipoSql.NVarChar) { r.Add(P("COLLATE")); r.Add(P("CI_AS")); }
        }
        r.AddRange(resto);
        return r;
    }

    // DEFAULT getdate() → DEFAULT (getdate())
    static List<Tok> Defaults(List<Tok> t)
    {
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if (!t[i].Es("DEFAULT")) continue;
            if (t[i + 1].K == Clase.Crudo) { t.Insert(i + 2, S(")")); t.Insert(i + 1, S("(")); }
            else if (t[i + 1].K == Clase.Palabra && i + 2 < t.Count && t[i + 2].Sim("("))
            { int c = Traductor.Cierre(t, i + 2); t.Insert(c + 1, S(")")); t.Insert(i + 1, S("(")); }
        }
        return t;
    }

    public static List<Tok> CrearTabla(List<Tok> t)
    {
        int p = t.FindIndex(x => x.Sim("("));
        if (p < 0) { Traductor.Traducir(t); return t; }
        var r = t.GetRange(0, p);
        if (p == 3 && t[2].T.StartsWith("#")) r.Insert(1, P("TEMP"));
        int c = Traductor.Cierre(t, p);
        var elementos = new List<List<Tok>>();
        var claves = new List<int>();
        string identidad = null;
        foreach (var (a, b) in Motor.Partes(t, p + 1, c))
        {
            var e = t.GetRange(a, b - a);
            int k = e[0].Es("CONSTRAINT") ? 2 : 0;
            if (k < e.Count && (e[k].Es("PRIMARY") || e[k].Es("UNIQUE") || e[k].Es("CHECK") || e[k].Es("FOREIGN")))
            {
                e = e.Where(x => !(x.K == Clase.Palabra && Sobran.Contains(x.T))).ToList();
                int on = e.FindIndex(x => x.Es("ON"));
                if (on > 0 && on + 1 < e.Count && !(e[on + 1].Es("DELETE") || e[on + 1].Es("UPDATE") || e[on + 1].Es("CONFLICT"))) e.RemoveRange(on, 2);
                if (e[k].Es("PRIMARY")) claves.Add(elementos.Count);
                elementos.Add(e);
                continue;
            }
            elementos.Add(Columna(e, out bool id, out _));
            if (id) identidad = e[0].T;
        }
        if (identidad != null)
            foreach (int k in claves.OrderByDescending(x => x))
            {
                var e = elementos[k];
                var cols = e.SkipWhile(x => !x.Sim("(")).Where(x => x.EsNombre && !x.Es("ASC") && !x.Es("DESC")).Select(x => x.T).ToList();
                if (cols.Count == 1 && cols[0].Equals(identidad, StringComparison.OrdinalIgnoreCase)) elementos.RemoveAt(k);
                else { int i = e.FindIndex(x => x.Es("PRIMARY")); e.RemoveRange(i, 2); e.Insert(i, P("UNIQUE")); }
            }
        r.Add(S("("));
        for (int i = 0; i < elementos.Count; i++) { if (i > 0) r.Add(S(",")); r.AddRange(elementos[i]); }
        r.Add(S(")"));
        return r;
    }

    public void Alterar(List<Tok> t)
    {
        int i = 2;
        string tabla = t[i].T;
        if (i + 2 < t.Count && t[i + 1].Sim(".")) { i += 2; tabla = t[i].T; }
        i++;
        var nombreSql = Traductor.Texto(t.GetRange(2, i - 2));
        if (i >= t.Count) return;
        if (t[i].Es("ADD"))
        {
            foreach (var (a, b) in Motor.Partes(t, i + 1, t.Count))
            {
                var e = t.GetRange(a, b - a);
                if (e[0].Es("COLUMN")) e.RemoveAt(0);
                int k = e[0].Es("CONSTRAINT") ? 2 : 0;
                if (k >= e.Count) continue;
                if (e[k].Es("DEFAULT"))
                {
                    int f = e.FindLastIndex(x => x.Es("FOR"));
                    if (f < 0) throw new ErrorSql("Incorrect syntax near 'DEFAULT'.", 102);
                    var expr = e.GetRange(k + 1, f - k - 1);
                    Traductor.Traducir(expr);
                    PonerDefault(tabla, e[f + 1].T, expr);
                    continue;
                }
                if (e[k].Es("PRIMARY") || e[k].Es("UNIQUE") || e[k].Es("FOREIGN") || e[k].Es("CHECK")) continue;
                var def = Columna(e, out bool id, out _);
                if (id) { int x = def.FindIndex(z => z.Es("PRIMARY")); def.RemoveRange(x, 3); }
                for (int x = 0; x < def.Count; x++)
                    if (def[x].Es("PRIMARY") && x + 1 < def.Count && def[x + 1].Es("KEY")) { def.RemoveRange(x, 2); x--; }
                    else if (def[x].Es("UNIQUE")) { def.RemoveAt(x); x--; }
                var dflt = QuitarDefault(def);
                bool constante = dflt.Count > 0 && !dflt.Any(z => z.K == Clase.Crudo || z.K == Clase.Palabra && !z.Es("NULL"));
                if (constante) def.AddRange(dflt);
                else { int x = def.FindIndex(z => z.Es("NOT")); if (x > 0 && x + 1 < def.Count && def[x + 1].Es("NULL")) def.RemoveRange(x, 2); }
                m.Ejecutar($"ALTER TABLE {nombreSql} ADD COLUMN {Traductor.Texto(def)}", null);
                if (!constante && dflt.Count > 0) PonerDefault(tabla, e[0].T, dflt.GetRange(1, dflt.Count - 1));
            }
            return;
        }
        if (t[i].Es("ALTER") && i + 2 < t.Count && t[i + 1].Es("COLUMN"))
        {
            var nueva = t.GetRange(i + 2, t.Count - i - 2);
            Reconstruir(tabla, nueva[0].T, vieja =>
            {
                if (vieja.Any(x => x.Es("AUTOINCREMENT"))) return vieja;
                var def = Columna(nueva, out _, out _);
                var dflt = QuitarDefault(vieja);
                def.AddRange(dflt);
                return def;
            });
            return;
        }
        if (t[i].Es("DROP") && i + 1 < t.Count && t[i + 1].Es("CONSTRAINT")) return;
        Traductor.Traducir(t);
        m.Ejecutar(Traductor.Texto(t), null);
    }

    // Takes the DEFAULT clause (with its CONSTRAINT name) out of a column definition and returns it.
    static List<Tok> QuitarDefault(List<Tok> def)
    {
        int i = def.FindIndex(x => x.Es("DEFAULT"));
        if (i < 0) return new List<Tok>();
        int f = i + 1;
        if (f < def.Count && (def[f].Sim("-") || def[f].Sim("+"))) f++;
        if (f < def.Count && def[f].Sim("(")) f = Traductor.Cierre(def, f);
        else if (f + 1 < def.Count && def[f].K == Clase.Palabra && def[f + 1].Sim("(")) f = Traductor.Cierre(def, f + 1);
        var r = def.GetRange(i, f - i + 1);
        def.RemoveRange(i, f - i + 1);
        if (i >= 2 && def[i - 2].Es("CONSTRAINT")) def.RemoveRange(i - 2, 2);
        return r;
    }

    void PonerDefault(string tabla, string col, List<Tok> expr) => Reconstruir(tabla, col, vieja =>
    {
        QuitarDefault(vieja);
        vieja.Add(P("DEFAULT")); vieja.Add(S("(")); vieja.AddRange(expr); vieja.Add(S(")"));
        return vieja;
    });

    // Changes one column definition: new table with the same columns, rows copied over.
    void Reconstruir(string tabla, string col, Func<List<Tok>, List<Tok>> cambio)
    {
        var r = m.Ejecutar("SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", new() { ["@t"] = (tabla, null) });
        if (r.Filas.Count == 0) throw new ErrorSql($"Cannot find the object \"{tabla}\" because it does not exist or you do not have permissions.", 4902);
        string nombre = (string)r.Filas[0][0];
        var t = Traductor.Tokens((string)r.Filas[0][1]);
        int p = t.FindIndex(x => x.Sim("(")), c = Traductor.Cierre(t, p);
        var elementos = Motor.Partes(t, p + 1, c).Select(x => t.GetRange(x.Item1, x.Item2 - x.Item1)).ToList();
        int k = elementos.FindIndex(e => e[0].EsNombre && string.Equals(e[0].T, col, StringComparison.OrdinalIgnoreCase) && !(e[0].K == Clase.Palabra && Restricciones.Contains(e[0].T)));
        if (k < 0) throw new ErrorSql($"Invalid column name '{col}'.", 207);
        elementos[k] = cambio(elementos[k]);
        var q = "\"" + nombre.Replace("\"", "\"\"") + "\"";
        var sql = "CREATE TABLE \"__nueva\" (" + string.Join(", ", elementos.Select(Traductor.Texto)) + ")";
        m.Ejecutar("BEGIN", null);
        try
        {
            m.Ejecutar(sql, null);
            m.Ejecutar($"INSERT INTO \"__nueva\" SELECT * FROM {q}", null);
            m.Ejecutar($"DROP TABLE {q}", null);
            m.Ejecutar("PRAGMA legacy_alter_table = ON", null);   // the views that read the table keep reading it, as in SQL Server
            m.Ejecutar($"ALTER TABLE \"__nueva\" RENAME TO {q}", null);
            m.Ejecutar("COMMIT", null);
        }
        catch { m.Ejecutar("ROLLBACK", null); throw; }
        finally { m.Ejecutar("PRAGMA legacy_alter_table = OFF", null); }
    }
}
