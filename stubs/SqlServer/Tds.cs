// Stand-in for Microsoft SQL Server: the TDS 7.x side (PRELOGIN without TLS, LOGIN7, SQLBatch,
// RPC sp_executesql, attention, reset-connection) of a small server that runs T-SQL on SQLite.
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

// One column of a result set, typed as SQL Server would type it.
public enum TipoSql { Int, BigInt, SmallInt, TinyInt, Bit, Float, Decimal, DateTime, NVarChar, VarBinary }

public class Columna
{
    public string Nombre, Declarado;
    public TipoSql Tipo;
    public byte Precision = 38, Escala;
}

public class Resultado
{
    public List<Columna> Columnas = new();
    public List<object[]> Filas = new();
}

// Everything a statement sends back: result sets, row counts, errors.
public interface ISalida
{
    void Tabla(Resultado r);
    void Hecho(long filas, bool conCuenta);
    void Error(int numero, string mensaje, byte clase = 16);
}

public class SesionTds : ISalida
{
    readonly NetworkStream red;
    readonly Configuracion conf;
    Motor motor;
    MemoryStream salida = new();
    int tamPaquete = 4096;
    string bdInicial;
    bool pendienteDone;
    long pendienteFilas;
    bool pendienteCuenta;

    public SesionTds(TcpClient cliente, Configuracion c)
    {
        red = cliente.GetStream();
        conf = c;
    }

    public void Atender()
    {
        try
        {
            while (true)
            {
                var (tipo, estado, datos) = LeerMensaje();
                if (datos == null) break;
                if (tipo == 18) PreLogin();
                else if (tipo == 16) { if (!Login(datos)) break; }
                else if (tipo == 6) { Done(0x20, 0, 0); Enviar(); }
                else if (tipo == 1 || tipo == 3)
                {
                    // Any exception from the engine reaches the client as error 50000 with the
                    // exception's message, whereas SQL Server reports each failure under its own
                    // error number.
                    try
                    {
                        if ((estado & 0x08) != 0) motor.Reiniciar(bdInicial);
                        if (tipo == 1) Lote(datos); else Rpc(datos);
                    }
                    catch (Exception e) when (e is not IOException and not SocketException) { Error(50000, e.Message); }
                    Fin();
                    Enviar();
                }
                else { Error(40000, $"TDS request type {tipo} is not supported by this SQL Server stand-in."); Fin(); Enviar(); }
            }
        }
        catch (IOException) { }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { motor?.Dispose(); red.Dispose(); }
    }

    (int, int, byte[]) LeerMensaje()
    {
        var todo = new MemoryStream();
        int tipo = 0, estado = 0;
        var cab = new byte[8];
        while (true)
        {
            if (!LeerExacto(cab)) return (0, 0, null);
            if (todo.Length == 0) { tipo = cab[0]; estado = cab[1]; }
            int largo = (cab[2] << 8) | cab[3];
            var cuerpo = new byte[largo - 8];
            if (!LeerExacto(cuerpo)) return (0, 0, null);
            todo.Write(cuerpo);
            if ((cab[1] & 1) != 0) return (tipo, estado, todo.ToArray());
        }
    }

    bool LeerExacto(byte[] b)
    {
        int n = 0;
        while (n < b.Length)
        {
            int r = red.Read(b, n, b.Length - n);
            if (r <= 0) return false;
            n += r;
        }
        return true;
    }

    void Enviar()
    {
        var datos = salida.ToArray();
        salida = new MemoryStream();
        int pos = 0, id = 1, max = tamPaquete - 8;
        do
        {
            int n = Math.Min(max, datos.Length - pos);
            bool ultimo = pos + n >= datos.Length;
            var p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(ultimo ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[6] = (byte)id++;
            Array.Copy(datos, pos, p, 8, n);
            red.Write(p);
            pos += n;
        } while (pos < datos.Length);
    }

    // ---- login ----

    void PreLogin()
    {
        // VERSION, ENCRYPTION = NOT_SUP (no TLS), INSTOPT, THREADID, MARS
        var opciones = new (byte, byte[])[] {
            (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }),
            (3, new byte[0]), (4, new byte[] { 0 }) };
        int pos = opciones.Length * 5 + 1;
        var cab = new MemoryStream(); var cuerpo = new MemoryStream();
        foreach (var (tok, val) in opciones)
        {
            cab.WriteByte(tok);
            cab.WriteByte((byte)(pos >> 8)); cab.WriteByte((byte)pos);
            cab.WriteByte((byte)(val.Length >> 8)); cab.WriteByte((byte)val.Length);
            cuerpo.Write(val); pos += val.Length;
        }
        cab.WriteByte(0xFF);
        salida.Write(cab.ToArray()); salida.Write(cuerpo.ToArray());
        Enviar();
    }

    static string Campo(byte[] d, int off, bool clave = false)
    {
        int o = BitConverter.ToUInt16(d, off), n = BitConverter.ToUInt16(d, off + 2) * 2;
        var b = new byte[n];
        Array.Copy(d, o, b, 0, n);
        if (clave)
            for (int i = 0; i < n; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)(((x & 0x0F) << 4) | (x >> 4)); }
        return Encoding.Unicode.GetString(b);
    }

    bool Login(byte[] d)
    {
        int pedido = BitConverter.ToInt32(d, 8);
        if (pedido >= 512 && pedido <= 32767) tamPaquete = pedido;
        string usuario = Campo(d, 40), clave = Campo(d, 44, true), bd = Campo(d, 68);
        if (bd == "") bd = "master";
        // Only the one configured user name and password are accepted, unlike SQL Server, which
        // checks the name against its own set of logins.
        if (!string.Equals(usuario, conf.Usuario, StringComparison.OrdinalIgnoreCase) || clave != conf.Clave)
        {
            Error(18456, $"Login failed for user '{usuario}'.", 14);
            Done(0x02, 0, 0); Enviar(); return false;
        }
        string ruta = conf.RutaBd(bd, bd.Equals("master", StringComparison.OrdinalIgnoreCase));
        if (ruta == null)
        {
            Error(4060, $"Cannot open database \"{bd}\" requested by the login. The login failed.", 11);
            Error(18456, $"Login failed for user '{usuario}'.", 14);
            Done(0x02, 0, 0); Enviar(); return false;
        }
        bdInicial = bd;
        motor = new Motor(conf, this);
        motor.Usar(bd);
        EnvChange(1, bd, "master");
        // collation: SQL_Latin1_General_CP1_CI_AS
        var col = new MemoryStream(); col.WriteByte(7); col.WriteByte(5);
        col.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); col.WriteByte(0);
        Token(0xE3, col.ToArray());
        var ack = new MemoryStream();
        ack.WriteByte(1); ack.Write(new byte[] { 0x74, 0, 0, 4 });
        BVarChar(ack, "Microsoft SQL Server"); ack.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        Token(0xAD, ack.ToArray());
        EnvChange(4, tamPaquete.ToString(), "4096");
        Done(0, 0, 0);
        Enviar();
        return true;
    }

    // ---- requests ----

    static int SaltarCabeceras(byte[] d) => d.Length >= 4 && BitConverter.ToInt32(d, 0) <= d.Length && BitConverter.ToInt32(d, 0) >= 4 ? BitConverter.ToInt32(d, 0) : 0;

    void Lote(byte[] d)
    {
        int p = SaltarCabeceras(d);
        motor.EjecutarLote(Encoding.Unicode.GetString(d, p, d.Length - p), null);
    }

    void Rpc(byte[] d)
    {
        var l = new Lector(d, SaltarCabeceras(d));
        while (l.Pos < d.Length)
        {
            int n = l.U16();
            // A well-known procedure id other than 10 becomes "?" here, while SQL Server also runs
            // the others, such as sp_prepare and sp_execute.
            string proc = n == 0xFFFF ? (l.U16() == 10 ? "sp_executesql" : "?") : l.Texto(n);
            l.U16();
            var pars = new List<(string, object, string)>();
            while (l.Pos < d.Length && d[l.Pos] != 0xFF && d[l.Pos] != 0x80)
            {
                string nombre = l.Texto(l.U8());
                // The status byte, which marks output parameters, is skipped, and no output values
                // are ever sent back, unlike SQL Server, which returns them to the client.
                l.U8();
                pars.Add((nombre, l.Valor(out string tipo), tipo));
            }
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var vars = new Dictionary<string, (object, string)>(StringComparer.OrdinalIgnoreCase);
                // The parameter declaration string in the second position is ignored, and the
                // types come from each value's TYPE_INFO, whereas SQL Server types the parameters
                // from that declaration.
                for (int i = 2; i < pars.Count; i++) vars[pars[i].Item1] = (pars[i].Item2, pars[i].Item3);
                motor.EjecutarLote(pars.Count > 0 ? pars[0].Item2 as string ?? "" : "", vars);
            }
            else motor.EjecutarProcedimiento(proc, pars.Select(x => (x.Item1, x.Item2)).ToList());
            if (l.Pos < d.Length) l.U8();
        }
    }

    // ---- tokens ----

    void Token(byte t, byte[] cuerpo)
    {
        salida.WriteByte(t);
        salida.Write(BitConverter.GetBytes((ushort)cuerpo.Length));
        salida.Write(cuerpo);
    }

    static void BVarChar(Stream s, string t) { s.WriteByte((byte)t.Length); s.Write(Encoding.Unicode.GetBytes(t)); }
    static void UsVarChar(Stream s, string t) { s.Write(BitConverter.GetBytes((ushort)t.Length)); s.Write(Encoding.Unicode.GetBytes(t)); }

    void EnvChange(byte tipo, string nuevo, string viejo)
    {
        var m = new MemoryStream(); m.WriteByte(tipo); BVarChar(m, nuevo); BVarChar(m, viejo);
        Token(0xE3, m.ToArray());
    }

    public void CambioBd(string nueva, string vieja) => EnvChange(1, nueva, vieja);

    void Done(ushort estado, ushort cmd, long filas)
    {
        salida.WriteByte(0xFD);
        salida.Write(BitConverter.GetBytes(estado));
        salida.Write(BitConverter.GetBytes(cmd));
        salida.Write(BitConverter.GetBytes(filas));
    }

    void SoltarDone(bool mas)
    {
        if (!pendienteDone) return;
        Done((ushort)((mas ? 1 : 0) | (pendienteCuenta ? 0x10 : 0) | (errorPendiente ? 2 : 0)), pendienteCmd, pendienteFilas);
        pendienteDone = false; errorPendiente = false;
    }

    bool errorPendiente;
    ushort pendienteCmd;

    void Fin()
    {
        if (!pendienteDone) { pendienteDone = true; pendienteCuenta = false; pendienteFilas = 0; pendienteCmd = 0; }
        SoltarDone(false);
    }

    public void Hecho(long filas, bool conCuenta)
    {
        SoltarDone(true);
        pendienteDone = true; pendienteFilas = filas; pendienteCuenta = conCuenta; pendienteCmd = 0xC3;
    }

    public void Error(int numero, string mensaje, byte clase = 16)
    {
        SoltarDone(true);
        var m = new MemoryStream();
        m.Write(BitConverter.GetBytes(numero)); m.WriteByte(1); m.WriteByte(clase);
        UsVarChar(m, mensaje); BVarChar(m, "SQLSERVER"); BVarChar(m, ""); m.Write(BitConverter.GetBytes(1));
        Token(0xAA, m.ToArray());
        pendienteDone = true; pendienteFilas = 0; pendienteCuenta = false; errorPendiente = true; pendienteCmd = 0xC1;
    }

    public void Tabla(Resultado r)
    {
        SoltarDone(true);
        var s = new MemoryStream();
        s.WriteByte(0x81);
        s.Write(BitConverter.GetBytes((ushort)r.Columnas.Count));
        foreach (var c in r.Columnas)
        {
            // Every column is described as nullable, and text and binary columns are always sent
            // as the max types with no declared length, unlike SQL Server, which sends each
            // column's real nullability and length.
            s.Write(BitConverter.GetBytes(0)); s.Write(BitConverter.GetBytes((ushort)1));
            switch (c.Tipo)
            {
                case TipoSql.Int: s.WriteByte(0x26); s.WriteByte(4); break;
                case TipoSql.BigInt: s.WriteByte(0x26); s.WriteByte(8); break;
                case TipoSql.SmallInt: s.WriteByte(0x26); s.WriteByte(2); break;
                case TipoSql.TinyInt: s.WriteByte(0x26); s.WriteByte(1); break;
                case TipoSql.Bit: s.WriteByte(0x68); s.WriteByte(1); break;
                case TipoSql.Float: s.WriteByte(0x6D); s.WriteByte(8); break;
                case TipoSql.Decimal: s.WriteByte(0x6A); s.WriteByte(17); s.WriteByte(c.Precision); s.WriteByte(c.Escala); break;
                case TipoSql.DateTime: s.WriteByte(0x6F); s.WriteByte(8); break;
                case TipoSql.NVarChar: s.WriteByte(0xE7); s.Write(new byte[] { 0xFF, 0xFF, 0x09, 0x04, 0xD0, 0x00, 0x34 }); break;
                case TipoSql.VarBinary: s.WriteByte(0xA5); s.Write(new byte[] { 0xFF, 0xFF }); break;
            }
            BVarChar(s, c.Nombre ?? "");
        }
        foreach (var fila in r.Filas)
        {
            s.WriteByte(0xD1);
            for (int i = 0; i < fila.Length; i++) EscribirValor(s, r.Columnas[i], fila[i]);
        }
        s.Position = 0; s.CopyTo(salida);
        pendienteDone = true; pendienteFilas = r.Filas.Count; pendienteCuenta = true; pendienteCmd = 0xC1;
    }

    static void EscribirValor(Stream s, Columna c, object v)
    {
        switch (c.Tipo)
        {
            case TipoSql.NVarChar:
            case TipoSql.VarBinary:
                if (v == null) { s.Write(BitConverter.GetBytes(ulong.MaxValue)); return; }
                var b = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                s.Write(BitConverter.GetBytes((ulong)b.Length));
                if (b.Length > 0) { s.Write(BitConverter.GetBytes(b.Length)); s.Write(b); }
                s.Write(BitConverter.GetBytes(0));
                return;
        }
        if (v == null) { s.WriteByte(0); return; }
        switch (c.Tipo)
        {
            case TipoSql.Int: s.WriteByte(4); s.Write(BitConverter.GetBytes((int)(long)v)); break;
            case TipoSql.BigInt: s.WriteByte(8); s.Write(BitConverter.GetBytes((long)v)); break;
            case TipoSql.SmallInt: s.WriteByte(2); s.Write(BitConverter.GetBytes((short)(long)v)); break;
            case TipoSql.TinyInt: s.WriteByte(1); s.WriteByte((byte)(long)v); break;
            case TipoSql.Bit: s.WriteByte(1); s.WriteByte((bool)v ? (byte)1 : (byte)0); break;
            case TipoSql.Float: s.WriteByte(8); s.Write(BitConverter.GetBytes((double)v)); break;
            case TipoSql.DateTime:
                var f = (DateTime)v;
                int dias = (int)(f.Date - new DateTime(1900, 1, 1)).TotalDays;
                uint tics = (uint)Math.Round(f.TimeOfDay.TotalMilliseconds * 0.3);
                s.WriteByte(8); s.Write(BitConverter.GetBytes(dias)); s.Write(BitConverter.GetBytes(tics));
                break;
            case TipoSql.Decimal:
                var d = Math.Round((decimal)v, c.Escala);
                var n = BigInteger.Abs(new BigInteger(d * Pow10(c.Escala)));
                var mag = n.ToByteArray(true, false);
                s.WriteByte(17); s.WriteByte(d < 0 ? (byte)0 : (byte)1);
                var m = new byte[16]; Array.Copy(mag, m, Math.Min(16, mag.Length)); s.Write(m);
                break;
        }
    }

    static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
}

// Reads the values of RPC parameters.
class Lector
{
    readonly byte[] d;
    public int Pos;
    public Lector(byte[] datos, int pos) { d = datos; Pos = pos; }
    public int U8() => d[Pos++];
    public int U16() { int v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
    public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(d, Pos, b, 0, n); Pos += n; return b; }
    public string Texto(int caracteres) => Encoding.Unicode.GetString(Bytes(caracteres * 2));

    byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(d, Pos); Pos += 8;
        if (total == ulong.MaxValue) return null;
        var m = new MemoryStream();
        while (true) { int n = I32(); if (n == 0) break; m.Write(Bytes(n)); }
        return m.ToArray();
    }

    // TYPE_INFO followed by the value; tipo is the SQL Server type name used for typing results.
    public object Valor(out string tipo)
    {
        int t = U8();
        switch (t)
        {
            case 0x26: { U8(); int n = U8(); tipo = n == 8 ? "bigint" : "int"; if (n == 0) return null; var b = Bytes(n); return n switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) }; }
            case 0x68: { U8(); int n = U8(); tipo = "bit"; return n == 0 ? null : (object)(long)Bytes(1)[0]; }
            case 0x6D: { U8(); int n = U8(); tipo = "float"; if (n == 0) return null; var b = Bytes(n); return n == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b); }
            case 0x6A: case 0x6C:
            {
                U8(); int prec = U8(), esc = U8(); int n = U8(); tipo = $"decimal({prec},{esc})";
                if (n == 0) return null;
                int signo = U8(); var mag = new BigInteger(Bytes(n - 1), true, false);
                var v = (decimal)mag; for (int i = 0; i < esc; i++) v /= 10;
                // Decimal and numeric parameters are handed on as double, so digits beyond double
                // precision are lost, unlike SQL Server, which keeps the exact value.
                return (double)(signo == 1 ? v : -v);
            }
            case 0x6E: { U8(); int n = U8(); tipo = "money"; if (n == 0) return null; var b = Bytes(n); long v = n == 4 ? BitConverter.ToInt32(b) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4); return v / 10000.0; }
            case 0x6F:
            {
                U8(); int n = U8(); tipo = "datetime"; if (n == 0) return null;
                if (n == 4) { int dd = U16(), mm = U16(); return Motor.TextoFecha(new DateTime(1900, 1, 1).AddDays(dd).AddMinutes(mm)); }
                int dias = I32(); uint tics = (uint)I32();
                return Motor.TextoFecha(new DateTime(1900, 1, 1).AddDays(dias).AddMilliseconds(Math.Round(tics / 0.3)));
            }
            case 0x28: { int n = U8(); tipo = "date"; if (n == 0) return null; var b = Bytes(3); return Motor.TextoFecha(new DateTime(1, 1, 1).AddDays(b[0] | b[1] << 8 | b[2] << 16)); }
            case 0x2A: case 0x2B:
            {
                int esc = U8(); int n = U8(); tipo = "datetime"; if (n == 0) return null;
                var b = Bytes(n); int lt = esc <= 2 ? 3 : esc <= 4 ? 4 : 5;
                long t0 = 0; for (int i = lt - 1; i >= 0; i--) t0 = t0 * 256 + b[i];
                for (int i = esc; i < 7; i++) t0 *= 10;
                int dias = b[lt] | b[lt + 1] << 8 | b[lt + 2] << 16;
                return Motor.TextoFecha(new DateTime(1, 1, 1).AddDays(dias).AddTicks(t0));
            }
            case 0x24: { U8(); int n = U8(); tipo = "uniqueidentifier"; return n == 0 ? null : new Guid(Bytes(16)).ToString().ToUpperInvariant(); }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
            {
                int max = U16(); Bytes(5); bool uni = t == 0xE7 || t == 0xEF; tipo = "nvarchar";
                byte[] b; if (max == 0xFFFF) b = Plp(); else { int n = U16(); b = n == 0xFFFF ? null : Bytes(n); }
                return b == null ? null : uni ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
            case 0xA5: case 0xAD:
            {
                int max = U16(); tipo = "varbinary";
                if (max == 0xFFFF) return Plp();
                int n = U16(); return n == 0xFFFF ? null : Bytes(n);
            }
            case 0x63: case 0x23: case 0x22:
            {
                I32(); if (t != 0x22) Bytes(5); tipo = t == 0x22 ? "varbinary" : "nvarchar";
                int n = I32(); if (n < 0) return null;
                var b = Bytes(n);
                return t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
            }
        }
        // Parameter types that are not listed, such as xml or table-valued parameters, throw here
        // and reach the client as error 50000, whereas SQL Server accepts them.
        throw new NotSupportedException($"parameter type 0x{t:X2}");
    }
}
