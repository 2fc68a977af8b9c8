// Stand-in for Microsoft SQL Server, for machines where it cannot be installed: a small server
// that speaks enough TDS 7.x for System.Data.SqlClient (SQL authentication, no TLS) and runs the
// T-SQL it receives on SQLite, one file per database (DIR/<name>.db).
//
//   serve:      dotnet run --project stubs/SqlServer -- --port 14330 --data DIR --user sa --password P
//   run script: dotnet run --project stubs/SqlServer -- --data DIR --db NAME --script FILE.sql
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        var op = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2) op[args[i].TrimStart('-').ToLowerInvariant()] = args[i + 1];
        var conf = new Configuracion
        {
            Dir = Path.GetFullPath(op.GetValueOrDefault("data", "data")),
            Usuario = op.GetValueOrDefault("user", "sa"),
            Clave = op.GetValueOrDefault("password", "")
        };
        Directory.CreateDirectory(conf.Dir);
        if (op.TryGetValue("script", out var script)) return Script(conf, op.GetValueOrDefault("db", "master"), script);

        int puerto = int.Parse(op.GetValueOrDefault("port", "1433"));
        var escucha = new TcpListener(IPAddress.Loopback, puerto);
        escucha.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{puerto}, data in {conf.Dir}");
        while (true)
        {
            var cliente = escucha.AcceptTcpClient();
            cliente.NoDelay = true;
            new Thread(() => { using (cliente) new SesionTds(cliente, conf).Atender(); }) { IsBackground = true }.Start();
        }
    }

    // Like sqlcmd: batches separated by GO lines, run in the database (created when missing).
    static int Script(Configuracion conf, string bd, string archivo)
    {
        var salida = new SalidaConsola();
        conf.RutaBd(bd, true);
        using var motor = new Motor(conf, salida);
        motor.Usar(bd);
        foreach (var lote in Regex.Split(File.ReadAllText(archivo), @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            if (lote.Trim() != "") motor.EjecutarLote(lote, null);
        return salida.Errores > 0 ? 1 : 0;
    }

    class SalidaConsola : ISalida
    {
        public int Errores;
        public void Tabla(Resultado r)
        {
            Console.WriteLine(string.Join("\t", r.Columnas.Select(c => c.Nombre)));
            foreach (var f in r.Filas) Console.WriteLine(string.Join("\t", f.Select(v => v is DateTime d ? Motor.TextoFecha(d) : v?.ToString() ?? "NULL")));
        }
        public void Hecho(long filas, bool conCuenta) { }
        public void Error(int numero, string mensaje, byte clase = 16) { Errores++; Console.Error.WriteLine($"Msg {numero}, Level {clase}: {mensaje}"); }
    }
}
