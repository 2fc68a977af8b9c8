// Stand-in for Microsoft SQL Server: runs T-SQL batches on SQLite (one file per database),
// with the little procedural T-SQL the program sends and result types as SQL Server gives them;
// procedures and inline functions are kept as their text (functions inlined where they are called, see Traductor).
using System.Globalization;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

public class Configuracion
{
    public string Dir, Usuario, Clave;

    // File of a database (name matched without case); null when it does not exist and crear is false.
    public string RutaBd(string bd, bool crear)
    {
        Directory.CreateDirectory(Dir);
        foreach (var f in Directory.GetFiles(Dir, "*.db"))
            if (string.Equals(Path.GetFileNameWithoutExtension(f), bd, StringComparison.OrdinalIgnoreCase)) return f;
        if (!crear) return null;
        var ruta = Path.Combine(Dir, bd + ".db");
        using (var c = new SqliteConnection($"Data Source={ruta};Pooling=False")) { c.Open(); using var cmd = c.CreateCommand(); cmd.CommandText = "PRAGMA journal_mode=WAL"; cmd.ExecuteNonQuery(); }
        return ruta;
    }

    public IEnumerable<string> Bases() => new[] { "master" }.Concat(Directory.GetFiles(Dir, "*.db")
        .Select(Path.GetFileNameWithoutExtension).Where(n => !n.Equals("master", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n));
}

public class ErrorSql : Exception
{
    public int Numero;
    public ErrorSql(string m, int n = 50000) : base(m) { Numero = n; }
}

class Retorno : Exception { }

public class Motor : Traductor.IContexto, IDisposable
{
    readonly Configuracion conf;
    readonly ISalida salida;
    SqliteConnection cn;
    readonly HashSet<string> adjuntas = new(StringComparer.OrdinalIgnoreCase);
    public string BdActual { get; private set; }
    Dictionary<string, (object, string)> vars = new(StringComparer.OrdinalIgnoreCase);

    public Motor(Configuracion c, ISalida s) { conf = c; salida = s; }

    public IEnumerable<string> Bases() => conf.Bases();

    public bool EsBase(string nombre) => adjuntas.Contains(nombre) || conf.RutaBd(nombre, false) != null;

    // Schemas other than dbo: tables of the database named "schema.table".
    public HashSet<string> Esquemas() => new(Ejecutar("SELECT DISTINCT substr(name, 1, instr(name, '.') - 1) FROM sqlite_master WHERE type IN ('table','view') AND instr(name, '.') > 1", null)
        .Filas.Select(f => (string)f[0]), StringComparer.OrdinalIgnoreCase);

    // Last identity value generated on the connection (@@IDENTITY, SCOPE_IDENTITY()).
    public object Identidad { get; private set; }

    void AnotarIdentidad(List<Tok> t)
    {
        int i = t.Count > 1 && t[1].Es("INTO") ? 2 : 1;
        if (i >= t.Count) return;
        string esquema = t[i].T.StartsWith("#") ? "temp" : "main", tabla = t[i].T;
        if (i + 2 < t.Count && t[i + 1].Sim(".")) { esquema = tabla; tabla = t[i + 2].T; }
        var r = Ejecutar($"SELECT 1 FROM \"{esquema.Replace("\"", "\"\"")}\".sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE AND sql LIKE '%AUTOINCREMENT%'", new() { ["@t"] = (tabla, null) });
        if (r.Filas.Count > 0) Identidad = raw.sqlite3_last_insert_rowid(cn.Handle);
    }

    public bool Adjuntar(string bd)
    {
        if (adjuntas.Contains(bd)) return true;
        var ruta = conf.RutaBd(bd, false);
        if (ruta == null) return false;
        Ejecutar($"ATTACH DATABASE '{ruta.Replace("'", "''")}' AS \"{bd}\"", null);
        adjuntas.Add(bd);
        return true;
    }

    public void Usar(string bd)
    {
        var ruta = conf.RutaBd(bd, bd.Equals("master", StringComparison.OrdinalIgnoreCase))
            ?? throw new ErrorSql($"Database '{bd}' does not exist. Make sure that the name is entered correctly.", 911);
        cn?.Dispose();
        adjuntas.Clear();
        cn = new SqliteConnection($"Data Source={ruta};Pooling=False");
        cn.Open();
        Funciones.Registrar(cn, this);
        Ejecutar("PRAGMA busy_timeout=30000", null);
        Ejecutar("PRAGMA journal_mode=WAL", null);
        BdActual = Path.GetFileNameWithoutExtension(ruta);
    }

    public void Reiniciar(string bd)
    {
        vars.Clear();
        if (!string.Equals(bd, BdActual, StringComparison.OrdinalIgnoreCase)) Usar(bd);
    }

    public void Dispose() => cn?.Dispose();

    public static string TextoFecha(DateTime f) =>
        f.TimeOfDay == TimeSpan.Zero ? f.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : f.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    // ---- batches ----

    public void EjecutarLote(string texto, Dictionary<string, (object, string)> parametros)
    {
        vars = parametros ?? new(StringComparer.OrdinalIgnoreCase);
        List<Sentencia> lista;
        try { lista = Traductor.Lote(texto); }
        catch (Exception e) { salida.Error(102, "Incorrect syntax: " + e.Message); return; }
        // Each statement's error is caught in Correr and reported, and the batch goes on with the
        // next statement, while SQL Server aborts the whole batch for some errors.
        try { foreach (var s in lista) Correr(s); }
        catch (Retorno) { }
    }

    void Correr(Sentencia s)
    {
        try
        {
            switch (s)
            {
                case Bloque b: foreach (var x in b.Lista) Correr(x); break;
                case Si si:
                    var cond = new List<Tok> { new Tok(Clase.Crudo, "CASE WHEN") };
                    cond.AddRange(si.Condicion);
                    cond.Add(new Tok(Clase.Crudo, "THEN 1 ELSE 0 END"));
                    if (Convert.ToInt64(Evaluar(cond) ?? 0L) == 1) { if (si.Entonces != null) Correr(si.Entonces); }
                    else if (si.SiNo != null) Correr(si.SiNo);
                    break;
                case Simple x: Sentencia(x); break;
            }
        }
        catch (ErrorSql e) { salida.Error(e.Numero, e.Message); }
        catch (Exception e) when (e is not Retorno) { salida.Error(50000, e.Message); }
    }

    void Sentencia(Simple s)
    {
        var t = new List<Tok>(s.T);
        string k0 = t[0].U, k1 = t.Count > 1 ? t[1].U : "";
        switch (k0)
        {
            // These statements are skipped silently: PRINT sends no message and RAISERROR raises
            // no error, unlike SQL Server.
            case "PRINT": case "DBCC": case "GRANT": case "RAISERROR": return;
            // Any RETURN value is dropped; only the end of the batch or procedure follows.
            case "RETURN": throw new Retorno();
            case "USE":
            {
                var bd = t[1].T; var vieja = BdActual;
                Usar(bd);
                if (salida is SesionTds ses) ses.CambioBd(BdActual, vieja);
                return;
            }
            case "DECLARE": Declarar(t); return;
            case "SET":
                if (t.Count > 2 && t[1].K == Clase.Variable && t[2].Sim("="))
                {
                    var tipo = vars.TryGetValue(t[1].T, out var a) ? a.Item2 : null;
                    vars[t[1].T] = (Valor(Evaluar(t.GetRange(3, t.Count - 3)), tipo), tipo);
                }
                // Any SET that is not a variable assignment, such as SET NOCOUNT ON, is ignored
                // here, where SQL Server would change the session option.
                return;
            case "EXEC": case "EXECUTE": Exec(t); return;
            case "BEGIN": Ejecutar("BEGIN", null); return;
            case "COMMIT": Ejecutar("COMMIT", null); return;
            case "ROLLBACK": Ejecutar("ROLLBACK", null); return;
        }
        if ((k0 == "CREATE" || k0 == "ALTER") && (k1 == "PROCEDURE" || k1 == "PROC" || k1 == "FUNCTION")) { GuardarProcedimiento(s.Texto, t, k0 == "ALTER"); return; }
        if (k0 == "DROP" && (k1 == "PROCEDURE" || k1 == "PROC" || k1 == "FUNCTION"))
        {
            bool siExiste = t.Count > 3 && t[2].Es("IF") && t[3].Es("EXISTS");
            foreach (var (a, b) in Partes(t, siExiste ? 4 : 2, t.Count))
            {
                var p = new Dictionary<string, (object, string)> { ["@n"] = (t[b - 1].T, null) };
                long borrados = 0;
                if (HayModulos()) Ejecutar("DELETE FROM __procedimientos WHERE nombre = @n", p, out borrados);
                if (borrados == 0 && !siExiste) throw new ErrorSql($"Cannot drop the {(k1 == "FUNCTION" ? "function" : "procedure")} '{t[b - 1].T}', because it does not exist or you do not have permission.", 3701);
            }
            return;
        }
        if (k0 == "DROP" && k1 == "TRIGGER")
        {
            int i = t.Count > 3 && t[2].Es("IF") ? 4 : 2;
            var viejos = Disparadores(t[^1].T);
            if (viejos.Count == 0 && i == 2) throw new ErrorSql($"Cannot drop the trigger '{t[^1].T}', because it does not exist or you do not have permission.", 3701);
            foreach (var v in viejos) Ejecutar($"DROP TRIGGER \"{v.Replace("\"", "\"\"")}\"", null);
            salida.Hecho(0, false);
            return;
        }
        if ((k0 == "CREATE" || k0 == "ALTER") && k1 == "TRIGGER") { CrearDisparador(s.Texto, t, k0 == "ALTER"); salida.Hecho(0, false); return; }
        if (k0 == "CREATE" && k1 == "DATABASE")
        {
            if (conf.RutaBd(t[2].T, false) != null) throw new ErrorSql($"Database '{t[2].T}' already exists. Choose a different database name.", 1801);
            conf.RutaBd(t[2].T, true);
            // Only the file is created; file, size and collation clauses of CREATE DATABASE have
            // no effect.
            return;
        }
        Traductor.Nombres(t, this);
        if (k0 == "CREATE" && (k1 == "TABLE" || k1 == "VIEW" || k1 == "INDEX" || k1 == "UNIQUE"))
        {
            if (k1 == "TABLE") t = Ddl.CrearTabla(t);
            else { if (k1 == "VIEW") new Tipos(this, vars).Comparar(t); Traductor.Traducir(t); }
            Ejecutar(Traductor.Texto(t), vars);
            salida.Hecho(0, false);
            return;
        }
        if (k0 == "ALTER" && k1 == "TABLE") { new Ddl(this).Alterar(t); salida.Hecho(0, false); return; }
        if (k0 == "SELECT")
        {
            int j = 1;
            if (j < t.Count && t[j].Es("DISTINCT")) j++;
            if (j + 1 < t.Count && t[j].Es("TOP")) j = t[j + 1].Sim("(") ? Traductor.Cierre(t, j + 1) + 1 : j + 2;
            if (j + 1 < t.Count && t[j].K == Clase.Variable && t[j + 1].Sim("=")) { Asignar(t, j); return; }
        }
        var pistas = k0 == "SELECT" ? new Tipos(this, vars).Pistas(t) : null;
        new Tipos(this, vars).Comparar(t);
        Traductor.Traducir(t);
        var r = Ejecutar(Traductor.Texto(t), vars, out long cambios);
        if (k0 == "INSERT" && cambios > 0) AnotarIdentidad(t);
        if (r != null && k0 != "INSERT" && k0 != "UPDATE" && k0 != "DELETE") salida.Tabla(Tipos.Tipar(r, pistas));
        else salida.Hecho(k0 is "INSERT" or "UPDATE" or "DELETE" ? cambios : 0, k0 is "INSERT" or "UPDATE" or "DELETE");
    }

    // ---- variables ----

    void Declarar(List<Tok> t)
    {
        foreach (var (a, b) in Partes(t, 1, t.Count))
        {
            var nombre = t[a].T;
            int igual = t.FindIndex(a, b - a, x => x.Sim("="));
            int finTipo = igual < 0 ? b : igual;
            string tipo = Traductor.Texto(t.GetRange(a + 1, finTipo - a - 1)).Replace("AS ", "", StringComparison.OrdinalIgnoreCase);
            object v = igual < 0 ? null : Evaluar(t.GetRange(igual + 1, b - igual - 1));
            // Only date types are converted: any other value is kept as evaluated, so DECLARE @n
            // INT = '5' keeps the text '5' and a VARCHAR(3) is not truncated, unlike SQL Server's
            // conversion to the declared type.
            vars[nombre] = (Valor(v, tipo), tipo);
        }
    }

    // A value kept in a variable of a date type: date strings as stored (ISO).
    static object Valor(object v, string tipo) =>
        v is string s && Tipos.Tipo(tipo)?.Tipo == TipoSql.DateTime && Funciones.Fecha(s) is DateTime f ? TextoFecha(f) : v;

    void Asignar(List<Tok> t, int inicio)
    {
        var partes = Partes(t, inicio, t.Count, true, out int finLista);
        var nombres = new List<string>();
        var q = t.GetRange(0, inicio);
        foreach (var (a, b) in partes)
        {
            if (nombres.Count > 0) q.Add(new Tok(Clase.Simbolo, ","));
            if (t[a].K != Clase.Variable || !t[a + 1].Sim("=")) throw new ErrorSql("A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 141);
            nombres.Add(t[a].T);
            q.AddRange(t.GetRange(a + 2, b - a - 2));
        }
        q.AddRange(t.GetRange(finLista, t.Count - finLista));
        new Tipos(this, vars).Comparar(q);
        Traductor.Traducir(q);
        var r = Ejecutar(Traductor.Texto(q), vars);
        if (r == null || r.Filas.Count == 0) return;
        var ultima = r.Filas[^1];
        for (int i = 0; i < nombres.Count; i++)
        {
            var tipo = vars.TryGetValue(nombres[i], out var x) ? x.Item2 : null;
            vars[nombres[i]] = (Valor(ultima[i], tipo), tipo);
        }
    }

    // Comma-separated parts at depth 0, from a to b (a select list stops at FROM and the like).
    public static List<(int, int)> Partes(List<Tok> t, int a, int b) => Partes(t, a, b, false, out _);

    public static List<(int, int)> Partes(List<Tok> t, int a, int b, bool lista, out int fin)
    {
        var r = new List<(int, int)>();
        int d = 0, ini = a, j = a;
        for (; j < b; j++)
        {
            if (t[j].Sim("(")) d++;
            else if (t[j].Sim(")")) d--;
            else if (d == 0 && t[j].Sim(",")) { r.Add((ini, j)); ini = j + 1; }
            else if (d == 0 && lista && t[j].K == Clase.Palabra && (t[j].Es("FROM") || t[j].Es("WHERE") || t[j].Es("ORDER") || t[j].Es("GROUP") || t[j].Es("UNION"))) break;
        }
        if (j > ini) r.Add((ini, j));
        fin = j;
        return r;
    }

    public object Evaluar(List<Tok> expr)
    {
        var t = new List<Tok> { new Tok(Clase.Palabra, "SELECT") };
        t.AddRange(expr);
        Traductor.Nombres(t, this);
        new Tipos(this, vars).Comparar(t);
        Traductor.Traducir(t);
        var r = Ejecutar(Traductor.Texto(t), vars);
        return r == null || r.Filas.Count == 0 ? null : r.Filas[0][0];
    }

    // ---- triggers: CREATE TRIGGER name ON table AFTER|FOR|INSTEAD OF INSERT, UPDATE, DELETE AS <INSERT/UPDATE/DELETE statements>
    // becomes one SQLite trigger FOR EACH ROW per event, inserted and deleted being the row (NEW, OLD) ----

    void CrearDisparador(string texto, List<Tok> t, bool alterar)
    {
        // Unlike SQL Server, which runs a trigger once per statement with every affected row in
        // inserted and deleted, the body here runs once per row, and SET statements in it are
        // dropped.
        int como = t.FindIndex(x => x.Es("AS"));
        if (como < 0) throw new ErrorSql("Incorrect syntax near 'TRIGGER'.", 102);
        var cab = t.GetRange(0, como);
        Traductor.Nombres(cab, this);
        int on = cab.FindIndex(x => x.Es("ON"));
        if (on < 3 || on + 1 >= cab.Count) throw new ErrorSql("Incorrect syntax near 'TRIGGER'.", 102);
        string nombre = cab[on - 1].T, tabla = cab[on + 1].T;
        string momento = cab.Any(x => x.Es("INSTEAD")) ? "INSTEAD OF" : "AFTER";
        var eventos = cab.Skip(on + 2).Where(x => x.Es("INSERT") || x.Es("UPDATE") || x.Es("DELETE")).Select(x => x.U).ToList();
        var cols = Ejecutar("SELECT name FROM pragma_table_info(@t)", new() { ["@t"] = (tabla, null) }).Filas.Select(f => (string)f[0]).ToList();
        if (cols.Count == 0) throw new ErrorSql($"Cannot find the object \"{tabla}\" because it does not exist or you do not have permissions.", 1088);
        var cuerpo = new List<List<Tok>>();
        void Juntar(Sentencia x)
        {
            if (x is Bloque b) { foreach (var y in b.Lista) Juntar(y); return; }
            if (x is Simple si && si.T[0].Es("SET")) return;
            if (x is Simple s2 && (s2.T[0].Es("INSERT") || s2.T[0].Es("UPDATE") || s2.T[0].Es("DELETE"))) { cuerpo.Add(s2.T); return; }
            throw new ErrorSql("Only INSERT, UPDATE and DELETE statements are supported in triggers by this SQL Server stand-in.", 50000);
        }
        foreach (var x in Traductor.Lote(texto[(t[como].Fin - t[0].Inicio)..])) Juntar(x);
        var viejos = Disparadores(nombre);
        if (viejos.Count > 0 && !alterar) throw new ErrorSql($"There is already an object named '{nombre}' in the database.", 2714);
        foreach (var v in viejos) Ejecutar($"DROP TRIGGER \"{v.Replace("\"", "\"\"")}\"", null);
        foreach (var ev in eventos)
        {
            var sentencias = cuerpo.Select(c =>
            {
                var q = new List<Tok>(c);
                for (int i = 0; i < q.Count; i++)
                {
                    if (!q[i].EsNombre || !(q[i].T.Equals("inserted", StringComparison.OrdinalIgnoreCase) || q[i].T.Equals("deleted", StringComparison.OrdinalIgnoreCase))) continue;
                    if (i > 0 && q[i - 1].Sim(".") || i + 1 < q.Count && q[i + 1].Sim(".")) continue;
                    bool nuevo = q[i].T.Equals("inserted", StringComparison.OrdinalIgnoreCase);
                    bool hay = nuevo ? ev != "DELETE" : ev != "INSERT";
                    var sub = "(SELECT " + string.Join(", ", cols.Select(c => $"{(hay ? (nuevo ? "NEW." : "OLD.") : "NULL AS ")}\"{c}\"" + (hay ? $" AS \"{c}\"" : ""))) + (hay ? "" : " WHERE 0") + ")";
                    bool alias = i + 1 < q.Count && (q[i + 1].Es("AS") || q[i + 1].K == Clase.Nombre || q[i + 1].K == Clase.Palabra && !Tipos.NoAlias.Contains(q[i + 1].T));
                    q[i] = new Tok(Clase.Crudo, alias ? sub : sub + " AS " + q[i].T.ToLowerInvariant());
                }
                Traductor.Nombres(q, this);
                new Tipos(this, vars).Comparar(q);
                Traductor.Traducir(q);
                return Traductor.Texto(q);
            });
            var n = eventos.Count == 1 ? nombre : nombre + "__" + ev.ToLowerInvariant();
            Ejecutar($"CREATE TRIGGER \"{n.Replace("\"", "\"\"")}\" {momento} {ev} ON \"{tabla.Replace("\"", "\"\"")}\" FOR EACH ROW BEGIN {string.Join("; ", sentencias)}; END", null);
        }
    }

    // SQLite triggers of a T-SQL trigger (one per event when it has several: name__insert, …).
    List<string> Disparadores(string nombre) =>
        Ejecutar("SELECT name FROM sqlite_master WHERE type = 'trigger' AND (name = @n OR name LIKE @n || '\\_\\_%' ESCAPE '\\')", new() { ["@n"] = (nombre, null) })
            .Filas.Select(f => (string)f[0]).ToList();

    // ---- procedures and functions (their text kept in a table of the database) ----

    public bool HayModulos() => Ejecutar("SELECT 1 FROM sqlite_master WHERE type = 'table' AND name = '__procedimientos'", null).Filas.Count > 0;

    public string TextoFuncion(string nombre)
    {
        if (!HayModulos()) return null;
        var r = Ejecutar("SELECT texto FROM __procedimientos WHERE nombre = @n", new() { ["@n"] = (nombre, null) });
        if (r.Filas.Count == 0) return null;
        var texto = (string)r.Filas[0][0];
        var t = Traductor.Tokens(texto);
        return t.Count > 1 && t[1].Es("FUNCTION") ? texto : null;
    }

    void GuardarProcedimiento(string texto, List<Tok> t, bool alterar)
    {
        Ejecutar("CREATE TABLE IF NOT EXISTS __procedimientos (nombre TEXT PRIMARY KEY COLLATE NOCASE, texto TEXT)", null);
        int i = 2;
        string nombre = t[i].T;
        if (i + 2 < t.Count && t[i + 1].Sim(".")) nombre = t[i + 2].T;
        var p = new Dictionary<string, (object, string)> { ["@n"] = (nombre, null), ["@t"] = (texto, null) };
        if (!alterar && Ejecutar("SELECT 1 FROM __procedimientos WHERE nombre = @n", p).Filas.Count > 0)
            throw new ErrorSql($"There is already an object named '{nombre}' in the database.", 2714);
        // ALTER of a procedure or function that does not exist stores it anyway, where SQL Server
        // reports an error; the schema part of the name is dropped, so dbo.x and other.x share one
        // entry.
        Ejecutar("INSERT OR REPLACE INTO __procedimientos VALUES (@n, @t)", p);
    }

    void Exec(List<Tok> t)
    {
        int i = 1;
        if (t.Count > i && t[i].Sim("("))
        {
            var sql = Evaluar(t.GetRange(i, t.Count - i)) as string;
            var guardadas = vars;
            EjecutarLote(sql ?? "", null);
            vars = guardadas;
            return;
        }
        // For EXEC @r = proc, the variable is skipped and never receives a return status, unlike
        // in SQL Server.
        if (t.Count > i + 1 && t[i].K == Clase.Variable && t[i + 1].Sim("=")) i += 2;
        string nombre = t[i].T;
        while (i + 2 < t.Count && t[i + 1].Sim(".")) { i += 2; nombre = t[i].T; }
        var args = new List<(string, object)>();
        foreach (var (a, b) in Partes(t, i + 1, t.Count))
        {
            int f = b;
            // OUTPUT is stripped and the callee's variables are discarded afterwards, so output
            // parameters never pass values back to the caller as they do in SQL Server.
            if (t[f - 1].Es("OUTPUT") || t[f - 1].Es("OUT")) f--;
            if (t[a].K == Clase.Variable && a + 1 < f && t[a + 1].Sim("="))
                args.Add((t[a].T, t[a + 2].Es("DEFAULT") ? Type.Missing : Evaluar(t.GetRange(a + 2, f - a - 2))));
            else args.Add((null, t[a].Es("DEFAULT") ? Type.Missing : Evaluar(t.GetRange(a, f - a))));
        }
        EjecutarProcedimiento(nombre, args);
    }

    public void EjecutarProcedimiento(string nombre, List<(string, object)> args)
    {
        var guardadas = vars;
        try
        {
            if (nombre.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var p = new Dictionary<string, (object, string)>(StringComparer.OrdinalIgnoreCase);
                // The second argument, the parameter definition list, is skipped: declared types
                // are not applied, and only named arguments become parameters.
                foreach (var (n, v) in args.Skip(2)) if (n != null) p[n] = (v, null);
                EjecutarLote(args.Count > 0 ? args[0].Item2 as string ?? "" : "", p);
                return;
            }
            Ejecutar("CREATE TABLE IF NOT EXISTS __procedimientos (nombre TEXT PRIMARY KEY COLLATE NOCASE, texto TEXT)", null);
            var r = Ejecutar("SELECT texto FROM __procedimientos WHERE nombre = @n", new() { ["@n"] = (nombre, null) });
            if (r.Filas.Count == 0) throw new ErrorSql($"Could not find stored procedure '{nombre}'.", 2812);
            var texto = (string)r.Filas[0][0];
            var t = Traductor.Tokens(texto);
            int i = 3;
            if (i + 1 < t.Count && t[i].Sim(".")) i += 2;
            int cuerpo = t.FindIndex(i, x => x.Es("AS"));
            if (cuerpo < 0) throw new ErrorSql($"Incorrect syntax in procedure '{nombre}'.", 102);
            int pa = i, pb = cuerpo;
            if (pa < pb && t[pa].Sim("(")) { pa++; pb = Traductor.Cierre(t, i); }
            var p2 = new Dictionary<string, (object, string)>(StringComparer.OrdinalIgnoreCase);
            int k = 0;
            foreach (var (a, b) in Partes(t, pa, pb))
            {
                string pn = t[a].T;
                int igual = t.FindIndex(a, b - a, x => x.Sim("="));
                string tipo = Traductor.Texto(t.GetRange(a + 1, (igual < 0 ? b : igual) - a - 1));
                object v = Type.Missing;
                var dado = args.FindIndex(x => string.Equals(x.Item1, pn, StringComparison.OrdinalIgnoreCase));
                if (dado >= 0) v = args[dado].Item2;
                else if (k < args.Count && args[k].Item1 == null) v = args[k].Item2;
                if (v == Type.Missing)
                {
                    if (igual < 0) throw new ErrorSql($"Procedure or function '{nombre}' expects parameter '{pn}', which was not supplied.", 201);
                    int fin = b; if (t[fin - 1].Es("OUTPUT") || t[fin - 1].Es("OUT")) fin--;
                    v = Evaluar(t.GetRange(igual + 1, fin - igual - 1));
                }
                p2[pn] = (Valor(v, tipo), tipo);
                k++;
            }
            EjecutarLote(texto[t[cuerpo].Fin..], p2);
        }
        finally { vars = guardadas; }
    }

    // ---- SQLite ----

    public Resultado Ejecutar(string sql, Dictionary<string, (object, string)> p) => Ejecutar(sql, p, out _);

    // Runs one SQLite statement; the result holds the declared types in the names' place until typed.
    public Resultado Ejecutar(string sql, Dictionary<string, (object, string)> p, out long cambios)
    {
        var db = cn.Handle;
        int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st, out string _);
        if (rc != raw.SQLITE_OK) throw Fallo(raw.sqlite3_errmsg(db).utf8_to_string());
        using (st)
        {
            cambios = 0;
            if (st == null || st.IsInvalid) return null;
            int np = raw.sqlite3_bind_parameter_count(st);
            for (int i = 1; i <= np; i++)
            {
                var n = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                if (p == null || !p.TryGetValue(n, out var v))
                    throw new ErrorSql($"Must declare the scalar variable \"{n}\".", 137);
                switch (v.Item1)
                {
                    case null: raw.sqlite3_bind_null(st, i); break;
                    case string s: raw.sqlite3_bind_text(st, i, s); break;
                    case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                    case double d: raw.sqlite3_bind_double(st, i, d); break;
                    case float f: raw.sqlite3_bind_double(st, i, f); break;
                    // Decimals are bound as SQLite doubles, so exact decimal precision is lost:
                    // 0.1 and 0.2 add to 0.30000000000000004, where SQL Server's decimal gives
                    // exactly 0.3.
                    case decimal m: raw.sqlite3_bind_double(st, i, (double)m); break;
                    case bool b: raw.sqlite3_bind_int64(st, i, b ? 1 : 0); break;
                    case DateTime f: raw.sqlite3_bind_text(st, i, TextoFecha(f)); break;
                    default: raw.sqlite3_bind_int64(st, i, Convert.ToInt64(v.Item1)); break;
                }
            }
            int nc = raw.sqlite3_column_count(st);
            var r = nc > 0 ? new Resultado() : null;
            for (int i = 0; i < nc; i++)
                r.Columnas.Add(new Columna { Nombre = raw.sqlite3_column_name(st, i).utf8_to_string(), Declarado = raw.sqlite3_column_decltype(st, i).utf8_to_string() });
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var fila = new object[nc];
                for (int i = 0; i < nc; i++)
                    fila[i] = raw.sqlite3_column_type(st, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
                        _ => null
                    };
                r.Filas.Add(fila);
            }
            if (rc != raw.SQLITE_DONE) throw Fallo(raw.sqlite3_errmsg(db).utf8_to_string());
            cambios = raw.sqlite3_changes(db);
            return r;
        }
    }

    static ErrorSql Fallo(string m) =>
        new ErrorSql(m, m.StartsWith("no such table") ? 208 : m.StartsWith("no such column") ? 207 : m.Contains("syntax error") ? 102 : 50000);
}
