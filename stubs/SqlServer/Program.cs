// SqlServer: a stand-in for Microsoft SQL Server, written for this project.
// It speaks the part of TDS 7.4 (MS-TDS) that Mono's System.Data.SqlClient uses:
// PRELOGIN (no encryption), LOGIN7, RPC requests for stored procedures, SQL batches
// and attention. Each stored-procedure RPC is forwarded to MariaDB as
// "CALL name(?, ?, ...)" with the parameters in the order received, and every result
// set, the affected-row count and any error are sent back as TDS tokens.
//
// Usage: dotnet SqlServer.dll <port> "<MySqlConnector connection string>" [--verbose]
// It listens on 127.0.0.1:<port>; each client connection has its own MySqlConnection.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using MySqlConnector;

static class Program
{
    public static string MyConnStr;
    public static bool Verbose;

    static int Main(string[] args)
    {
        if (args.Length < 2 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: dotnet SqlServer.dll <port> \"<MySqlConnector connection string>\" [--verbose]");
            return 2;
        }
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        var b = new MySqlConnectionStringBuilder(args[1]);
        if (string.IsNullOrEmpty(b.CharacterSet)) b.CharacterSet = "utf8mb4";
        if (b.GuidFormat == MySqlGuidFormat.Default) b.GuidFormat = MySqlGuidFormat.None; // CHAR(36) stays a string
        b.ConvertZeroDateTime = true;
        MyConnStr = b.ConnectionString;
        Verbose = args.Contains("--verbose") || Environment.GetEnvironmentVariable("SQLSERVER_STUB_VERBOSE") == "1";

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.Error.WriteLine($"SqlServer stand-in listening on 127.0.0.1:{port}, forwarding to MariaDB {b.Server}:{b.Port}/{b.Database}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            var t = new Thread(() => new Session(client).Run()) { IsBackground = true };
            t.Start();
        }
    }

    public static void Log(string s) => Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s);
}

// ---------------------------------------------------------------- one client connection
class Session
{
    const string ServerName = "SqlServerStub";
    // Chinese_PRC_CI_AS (LCID 0x0804, code page 936): VARCHAR parameters keep Chinese text.
    public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };

    readonly TcpClient client;
    readonly NetworkStream net;
    MySqlConnection db;
    int packetSize = 4096;
    string database = "";

    public Session(TcpClient c) { client = c; client.NoDelay = true; net = c.GetStream(); }

    public void Run()
    {
        try
        {
            while (true)
            {
                byte[] msg = ReadMessage(out byte type);
                if (msg == null) break;
                switch (type)
                {
                    case 0x12: OnPrelogin(); break;
                    case 0x10: if (!OnLogin(msg)) return; break;
                    case 0x03: OnRpc(msg); break;
                    case 0x01: OnBatch(msg); break;
                    // An attention is read only after the previous request has fully run and its
                    // reply has been sent, so nothing is cancelled; it just gets a DONE with the
                    // attention bit. SQL Server stops the running request before acknowledging.
                    case 0x06: { var w = new TdsWriter(this); w.Done(0xFD, 0x20, 0, 0); w.Flush(); break; }
                    // No transaction is started, committed or rolled back on MariaDB, and no
                    // transaction-descriptor ENVCHANGE is returned. SQL Server carries out the
                    // request and reports the new transaction state.
                    case 0x0E: { var w = new TdsWriter(this); w.Done(0xFD, 0, 0, 0); w.Flush(); break; } // transaction manager: ignored
                    default:
                        Program.Log($"unsupported packet type 0x{type:X2}, closing");
                        return;
                }
            }
        }
        catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
        catch (Exception e) { Program.Log("session error: " + e); }
        finally
        {
            try { db?.Dispose(); } catch { }
            try { client.Close(); } catch { }
        }
    }

    // Reads one whole TDS message (all packets up to the one with the EOM status bit).
    byte[] ReadMessage(out byte type)
    {
        type = 0;
        var ms = new MemoryStream();
        var hdr = new byte[8];
        while (true)
        {
            if (!ReadFull(hdr, 8)) return null;
            type = hdr[0];
            int len = (hdr[2] << 8) | hdr[3];
            if (len < 8) throw new IOException("bad packet length");
            var body = new byte[len - 8];
            if (!ReadFull(body, body.Length)) return null;
            ms.Write(body, 0, body.Length);
            if ((hdr[1] & 0x01) != 0) break;
        }
        byte[] msg = ms.ToArray();
        if (Program.Verbose) Program.Log($"<- type 0x{type:X2} {msg.Length} bytes: {Hex(msg, 256)}");
        return msg;
    }

    bool ReadFull(byte[] buf, int n)
    {
        int off = 0;
        while (off < n)
        {
            int r = net.Read(buf, off, n - off);
            if (r <= 0) return false;
            off += r;
        }
        return true;
    }

    byte packetId;
    public void SendPacket(byte type, byte[] data, int offset, int count, bool last)
    {
        var p = new byte[count + 8];
        p[0] = type; p[1] = (byte)(last ? 1 : 0);
        p[2] = (byte)((count + 8) >> 8); p[3] = (byte)(count + 8);
        // Header bytes 4–5, where SQL Server puts the session's SPID, stay zero, as does the
        // window byte.
        p[6] = ++packetId;
        Buffer.BlockCopy(data, offset, p, 8, count);
        net.Write(p, 0, p.Length);
    }
    public int PacketSize => packetSize;

    static string Hex(byte[] b, int max)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < Math.Min(b.Length, max); i++) sb.Append(b[i].ToString("X2")).Append(i % 2 == 1 ? " " : "");
        if (b.Length > max) sb.Append("...");
        return sb.ToString();
    }

    // ------------------------------------------------------------ PRELOGIN / LOGIN7
    void OnPrelogin()
    {
        // options: VERSION(6) ENCRYPTION(1) INSTOPT(1) THREADID(4) MARS(1), then terminator
        byte[] version = { 11, 0, 0x08, 0x34, 0, 0 };
        // Encryption option 0x02 tells the client that encryption is not supported, so the login
        // and all later traffic stay in clear text. SQL Server offers TLS and encrypts at least
        // the LOGIN7 packet.
        var opts = new (byte id, byte[] data)[] {
            (0x00, version), (0x01, new byte[] { 0x02 }), (0x02, new byte[] { 0 }),
            (0x03, new byte[] { 0, 0, 0, 0 }), (0x04, new byte[] { 0 }) };
        var ms = new MemoryStream();
        int off = opts.Length * 5 + 1;
        foreach (var o in opts)
        {
            ms.WriteByte(o.id); ms.WriteByte((byte)(off >> 8)); ms.WriteByte((byte)off);
            ms.WriteByte((byte)(o.data.Length >> 8)); ms.WriteByte((byte)o.data.Length);
            off += o.data.Length;
        }
        ms.WriteByte(0xFF);
        foreach (var o in opts) ms.Write(o.data);
        byte[] d = ms.ToArray();
        SendPacket(0x04, d, 0, d.Length, true);
    }

    bool OnLogin(byte[] m)
    {
        uint tdsVersion = BitConverter.ToUInt32(m, 4);
        int ps = BitConverter.ToInt32(m, 8);
        string Field(int pos) { int o = BitConverter.ToUInt16(m, pos), n = BitConverter.ToUInt16(m, pos + 2); return n == 0 ? "" : Encoding.Unicode.GetString(m, o, n * 2); }
        // The password field is never read and the user name is only logged, so every login is
        // accepted once MariaDB opens. SQL Server authenticates the credentials.
        string user = Field(40), app = Field(48);
        database = Field(68);
        if (Program.Verbose) Program.Log($"LOGIN7 tds=0x{tdsVersion:X8} packet={ps} user={user} app={app} db={database}");
        if (ps >= 512 && ps <= 32767) packetSize = ps;

        var w = new TdsWriter(this);
        try
        {
            db = new MySqlConnection(Program.MyConnStr);
            db.Open();
        }
        catch (Exception e)
        {
            Program.Log("cannot open MariaDB: " + e.Message);
            w.Error(4060, 1, 11, "Cannot open database (MariaDB): " + e.Message, "", 1);
            w.Done(0xFD, 0x02, 0, 0);
            w.Flush();
            return false;
        }
        if (database == "") database = db.Database ?? "";

        // The database named in LOGIN7 is only echoed back here, while MariaDB keeps the database
        // of the connection string. SQL Server switches to the requested database and fails the
        // login if it cannot.
        w.EnvChange(1, database, "master");
        // Every session reports the same Chinese_PRC_CI_AS collation, whatever the database uses.
        w.EnvChangeBytes(7, Collation);
        w.EnvChange(4, packetSize.ToString(), packetSize.ToString());
        // LOGINACK
        var ack = new TdsBuf();
        // The LOGINACK always claims TDS 7.4 with a fixed server version, whatever version the
        // client asked for.
        ack.U8(1); ack.Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.BStr("Microsoft SQL Server"); ack.Raw(new byte[] { 11, 0, 0x08, 0x34 });
        w.U8(0xAD); w.U16(ack.Length); w.Raw(ack.ToArray());
        w.Done(0xFD, 0, 0, 0);
        w.Flush();
        return true;
    }

    void EnsureDb()
    {
        if (db != null && db.State == System.Data.ConnectionState.Open) return;
        try { db?.Dispose(); } catch { }
        db = new MySqlConnection(Program.MyConnStr);
        db.Open();
    }

    // ------------------------------------------------------------ SQL batch
    void OnBatch(byte[] m)
    {
        var r = new TdsReader(m);
        r.SkipAllHeaders();
        string sql = Encoding.Unicode.GetString(m, r.Pos, m.Length - r.Pos).Trim();
        Program.Log("batch: " + (sql.Length > 200 ? sql.Substring(0, 200) + "..." : sql));
        var w = new TdsWriter(this);
        string low = sql.ToLowerInvariant();
        // Any SET statement, and any batch that mentions sp_reset_connection, gets an empty DONE
        // without running. SQL Server executes them and changes or resets the session state.
        if (sql == "" || low.StartsWith("set ") || low.Contains("sp_reset_connection"))
        {
            w.Done(0xFD, 0, 0, 0);
        }
        else
        {
            // Batch text goes to MariaDB unchanged, so only SQL that MariaDB itself accepts will
            // run; T-SQL is not translated.
            Execute(w, sql, new List<object>(), 0xFD, null);
        }
        w.Flush();
    }

    // ------------------------------------------------------------ RPC
    void OnRpc(byte[] m)
    {
        var w = new TdsWriter(this);
        string proc = "?";
        List<object> values = new List<object>();
        try
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            int nameLen = r.U16();
            // A procedure given by its well-known ID becomes a name such as "#procid10" and is
            // called under that name. SQL Server maps the ID to a system procedure such as
            // sp_executesql.
            if (nameLen == 0xFFFF) proc = "#procid" + r.U16();
            else proc = r.UStr(nameLen);
            r.U16(); // option flags
            while (r.Pos < m.Length)
            {
                byte nl = r.U8();
                // Only the first RPC of a batched request runs here. SQL Server executes every RPC
                // in the request.
                if (nl == 0x80 || nl == 0xFF || nl == 0xFE) { Program.Log("batched RPCs are not supported; only the first one runs"); break; }
                string pname = r.UStr(nl);
                // Parameter names and status flags are ignored, so values bind by position and no
                // output parameter is returned. SQL Server binds by name and sends RETURNVALUE
                // tokens for output parameters.
                byte status = r.U8();
                object v = ParamReader.Read(r);
                if (Program.Verbose) Program.Log($"   param {pname} (status {status}) = {Show(v)}");
                values.Add(v);
            }
        }
        catch (Exception e)
        {
            Program.Log($"RPC {proc}: cannot read parameters: {e.Message}");
            w.Error(8016, 1, 16, $"SqlServer stand-in cannot read the parameters of {proc}: {e.Message}", proc, 1);
            w.Done(0xFE, 0x02, 0, 0);
            w.Flush();
            return;
        }
        // Database, schema and ";number" parts are dropped, so every qualified name resolves to
        // the bare routine name in MariaDB's current database.
        string name = CleanProcName(proc);
        var sb = new StringBuilder("CALL `").Append(name.Replace("`", "``")).Append("`(");
        for (int i = 0; i < values.Count; i++) sb.Append(i == 0 ? "" : ", ").Append("@p").Append(i);
        sb.Append(')');
        Program.Log($"RPC {proc}({string.Join(", ", values.Select(Show))})");
        Execute(w, sb.ToString(), values, 0xFE, name);
        w.Flush();
    }

    static string Show(object v)
    {
        if (v == null || v is DBNull) return "NULL";
        if (v is string s) return "'" + (s.Length > 40 ? s.Substring(0, 40) + "...(" + s.Length + ")" : s) + "'";
        if (v is byte[] b) return "0x(" + b.Length + " bytes)";
        if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss.fff");
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }

    static string CleanProcName(string p)
    {
        // "[dbo].[Name]", "dbo.Name", "house.dbo.Name", "Name;1" -> "Name"
        p = p.Trim();
        int semi = p.LastIndexOf(';');
        if (semi > 0 && int.TryParse(p.Substring(semi + 1), out _)) p = p.Substring(0, semi);
        var parts = new List<string>();
        var cur = new StringBuilder();
        bool inBr = false;
        foreach (char c in p)
        {
            if (c == '[' && !inBr) inBr = true;
            else if (c == ']' && inBr) inBr = false;
            else if (c == '.' && !inBr) { parts.Add(cur.ToString()); cur.Clear(); }
            else cur.Append(c);
        }
        parts.Add(cur.ToString());
        return parts[^1].Trim().Trim('"');
    }

    // Runs one statement on MariaDB and writes result sets, then RETURNSTATUS + DONEPROC (RPC)
    // or a final DONE (batch). doneToken is 0xFE for RPC, 0xFD for batch.
    void Execute(TdsWriter w, string sql, List<object> values, byte doneToken, string procName)
    {
        bool rpc = doneToken == 0xFE;
        try
        {
            MySqlCommand Command()
            {
                EnsureDb();
                var c = new MySqlCommand(sql, db) { CommandTimeout = 0 };
                for (int i = 0; i < values.Count; i++) c.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                return c;
            }
            var cmd = Command();
            MySqlDataReader first;
            try { first = cmd.ExecuteReader(); }
            catch (MySqlException) when (db.State != System.Data.ConnectionState.Open)
            {
                // The pooled MariaDB connection had died (e.g. MariaDB restarted): the CALL never ran, so open anew and try once more.
                Program.Log("MariaDB connection lost; reconnecting");
                cmd.Dispose();
                cmd = Command();
                first = cmd.ExecuteReader();
            }
            using var cmdToDispose = cmd;
            int affected;
            using (var rd = first)
            {
                do
                {
                    if (rd.FieldCount == 0) continue;
                    var cols = ResultWriter.Columns(rd);
                    ResultWriter.WriteColMetadata(w, cols);
                    long n = 0;
                    while (rd.Read())
                    {
                        ResultWriter.WriteRow(w, rd, cols);
                        n++;
                    }
                    w.Done(rpc ? (byte)0xFF : (byte)0xFD, 0x01 | 0x10, 0xC1, n);
                } while (rd.NextResult());
                affected = rd.RecordsAffected;
            }
            // The return status is always 0 on success, and -6 is written on a MariaDB error. SQL
            // Server returns the procedure's own RETURN value.
            if (rpc) { w.U8(0x79); w.I32(0); }
            if (affected >= 0) w.Done(doneToken, 0x10, rpc ? (ushort)0xE0 : (ushort)0, affected);
            else w.Done(doneToken, 0, rpc ? (ushort)0xE0 : (ushort)0, 0);
            if (Program.Verbose) Program.Log($"   -> affected {affected}");
        }
        catch (MySqlException e)
        {
            Program.Log($"MariaDB error {e.Number} ({e.SqlState}): {e.Message}");
            w.Error(e.Number > 0 ? e.Number : 50000, 1, 16, e.Message, procName ?? "", 1);
            if (rpc) { w.U8(0x79); w.I32(-6); }
            w.Done(doneToken, 0x02, rpc ? (ushort)0xE0 : (ushort)0, 0);
            if (db.State != System.Data.ConnectionState.Open) { try { db.Dispose(); } catch { } db = null; }
        }
        catch (Exception e) when (!(e is IOException))
        {
            Program.Log("error: " + e);
            w.Error(50000, 1, 16, "SqlServer stand-in: " + e.Message, procName ?? "", 1);
            w.Done(doneToken, 0x02, 0, 0);
            try { if (db != null && db.State != System.Data.ConnectionState.Open) { db.Dispose(); db = null; } } catch { db = null; }
        }
    }
}

// ---------------------------------------------------------------- reading request bytes
class TdsReader
{
    readonly byte[] b;
    public int Pos;
    public TdsReader(byte[] buf) { b = buf; }
    void Need(int n) { if (Pos + n > b.Length) throw new InvalidDataException("message too short"); }
    public byte U8() { Need(1); return b[Pos++]; }
    public ushort U16() { Need(2); var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
    public short I16() { Need(2); var v = BitConverter.ToInt16(b, Pos); Pos += 2; return v; }
    public int I32() { Need(4); var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
    public uint U32() { Need(4); var v = BitConverter.ToUInt32(b, Pos); Pos += 4; return v; }
    public long I64() { Need(8); var v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
    public ulong U64() { Need(8); var v = BitConverter.ToUInt64(b, Pos); Pos += 8; return v; }
    public float F32() { Need(4); var v = BitConverter.ToSingle(b, Pos); Pos += 4; return v; }
    public double F64() { Need(8); var v = BitConverter.ToDouble(b, Pos); Pos += 8; return v; }
    public byte[] Bytes(int n) { Need(n); var v = new byte[n]; Buffer.BlockCopy(b, Pos, v, 0, n); Pos += n; return v; }
    public string UStr(int chars) { Need(chars * 2); var s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
    public void SkipAllHeaders()
    {
        // ALL_HEADERS (TDS 7.2+): total length includes itself
        if (b.Length - Pos >= 4)
        {
            int total = BitConverter.ToInt32(b, Pos);
            if (total >= 4 && total <= b.Length - Pos && total < 1000) Pos += total;
        }
    }
}

// Decodes one RPC parameter (TYPE_INFO + value) into a value for MySqlConnector.
static class ParamReader
{
    static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

    public static object Read(TdsReader r)
    {
        byte t = r.U8();
        switch (t)
        {
            case 0x1F: return DBNull.Value;                       // NULLTYPE
            case 0x30: return (int)r.U8();                        // INT1
            case 0x32: return r.U8() != 0;                        // BIT
            case 0x34: return (int)r.I16();                       // INT2
            case 0x38: return r.I32();                            // INT4
            case 0x7F: return r.I64();                            // INT8
            case 0x3B: return r.F32();                            // FLT4
            case 0x3E: return r.F64();                            // FLT8
            case 0x3D: return DateTime8(r);                       // DATETIME
            case 0x3A: return SmallDateTime(r);                   // DATETIM4
            case 0x3C: return Money8(r);                          // MONEY
            case 0x7A: return r.I32() / 10000m;                   // MONEY4
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                {
                    r.U8(); // max length
                    int len = r.U8();
                    if (len == 0) return DBNull.Value;
                    switch (t)
                    {
                        case 0x26: return len == 1 ? (object)(int)r.U8() : len == 2 ? (int)r.I16() : len == 4 ? r.I32() : (object)r.I64();
                        case 0x68: return r.U8() != 0;
                        case 0x6D: return len == 4 ? (object)r.F32() : r.F64();
                        case 0x6E: return len == 4 ? r.I32() / 10000m : Money8(r);
                        case 0x6F: return len == 4 ? SmallDateTime(r) : DateTime8(r);
                        default: return new Guid(r.Bytes(16)).ToString();
                    }
                }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:           // DECIMALN / NUMERICN
                {
                    r.U8(); r.U8(); int scale = r.U8();
                    int len = r.U8();
                    if (len == 0) return DBNull.Value;
                    bool pos = r.U8() != 0;
                    var mag = new BigInteger(r.Bytes(len - 1), isUnsigned: true);
                    if (!pos) mag = -mag;
                    return ToDecimal(mag, scale);
                }
            case 0x28:                                            // DATEN
                {
                    int len = r.U8();
                    if (len == 0) return DBNull.Value;
                    return DateTime.MinValue.AddDays(Days3(r));
                }
            case 0x29: case 0x2A: case 0x2B:                      // TIMEN / DATETIME2N / DATETIMEOFFSETN
                {
                    int scale = r.U8();
                    int len = r.U8();
                    if (len == 0) return DBNull.Value;
                    int tlen = len - (t == 0x2A ? 3 : t == 0x2B ? 5 : 0);
                    var tb = r.Bytes(tlen);
                    ulong units = 0;
                    for (int i = tlen - 1; i >= 0; i--) units = (units << 8) | tb[i];
                    long ticks = (long)units;
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    if (t == 0x29) return new TimeSpan(ticks).ToString();
                    var dt = DateTime.MinValue.AddDays(Days3(r)).AddTicks(ticks);
                    if (t == 0x2B) { short off = r.I16(); dt = dt.AddMinutes(off); } // UTC -> local offset time
                    return dt;
                }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = r.U16();
                    bool uni = t == 0xE7 || t == 0xEF, bin = t == 0xA5 || t == 0xAD;
                    byte[] coll = bin ? null : r.Bytes(5);
                    byte[] data;
                    if (max == 0xFFFF) data = ReadPlp(r);
                    else
                    {
                        int len = r.U16();
                        data = len == 0xFFFF ? null : r.Bytes(len);
                    }
                    if (data == null) return DBNull.Value;
                    if (bin) return data;
                    return uni ? Encoding.Unicode.GetString(data) : CodePage(coll).GetString(data);
                }
            case 0x63: case 0x23: case 0x22:                      // NTEXT / TEXT / IMAGE
                {
                    r.I32(); // max length
                    byte[] coll = t == 0x22 ? null : r.Bytes(5);
                    int len = r.I32();
                    if (len == -1) return DBNull.Value;
                    byte[] data = r.Bytes(len);
                    if (t == 0x22) return data;
                    return t == 0x63 ? Encoding.Unicode.GetString(data) : CodePage(coll).GetString(data);
                }
            default:
                throw new NotSupportedException($"parameter type 0x{t:X2} is not handled");
        }
    }

    static byte[] ReadPlp(TdsReader r)
    {
        ulong total = r.U64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        while (true)
        {
            int chunk = r.I32();
            if (chunk == 0) break;
            ms.Write(r.Bytes(chunk));
        }
        return ms.ToArray();
    }

    static int Days3(TdsReader r) { var d = r.Bytes(3); return d[0] | d[1] << 8 | d[2] << 16; }

    static DateTime DateTime8(TdsReader r)
    {
        int days = r.I32(); uint ticks = r.U32();
        return Base1900.AddDays(days).AddTicks((long)(ticks / 0.3 * TimeSpan.TicksPerMillisecond + 0.5));
    }
    static DateTime SmallDateTime(TdsReader r) { int days = r.U16(); int mins = r.U16(); return Base1900.AddDays(days).AddMinutes(mins); }
    static decimal Money8(TdsReader r) { int hi = r.I32(); uint lo = r.U32(); return (((long)hi << 32) | lo) / 10000m; }

    static object ToDecimal(BigInteger v, int scale)
    {
        try
        {
            decimal d = (decimal)v;
            for (int i = 0; i < scale; i++) d /= 10m;
            return d;
        }
        catch (OverflowException)
        {
            string s = BigInteger.Abs(v).ToString().PadLeft(scale + 1, '0');
            if (scale > 0) s = s.Insert(s.Length - scale, ".");
            return (v.Sign < 0 ? "-" : "") + s;
        }
    }

    public static Encoding CodePage(byte[] coll)
    {
        int lcid = coll[0] | coll[1] << 8 | (coll[2] & 0x0F) << 16;
        int cp = coll[4] != 0 ? 1252 : (lcid & 0xFFFF) switch
        {
            0x0804 or 0x1004 => 936, 0x0404 or 0x0C04 or 0x1404 => 950,
            0x0411 => 932, 0x0412 => 949, 0x0419 => 1251, _ => 1252
        };
        return Encoding.GetEncoding(cp);
    }
}

// ---------------------------------------------------------------- writing responses
class TdsBuf
{
    protected MemoryStream ms = new MemoryStream();
    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();
    public void U8(byte v) => ms.WriteByte(v);
    public void U16(int v) { ms.WriteByte((byte)v); ms.WriteByte((byte)(v >> 8)); }
    public void I32(int v) => ms.Write(BitConverter.GetBytes(v));
    public void U32(uint v) => ms.Write(BitConverter.GetBytes(v));
    public void I64(long v) => ms.Write(BitConverter.GetBytes(v));
    public void F64(double v) => ms.Write(BitConverter.GetBytes(v));
    public void Raw(byte[] b) => ms.Write(b);
    public void BStr(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); U8((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void UStr(string s) { s ??= ""; if (s.Length > 65535) s = s.Substring(0, 65535); U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public virtual void Check() { }
}

// Token stream that goes out as TABULAR RESULT packets of the negotiated size.
class TdsWriter : TdsBuf
{
    readonly Session s;
    public TdsWriter(Session session) { s = session; }

    // Sends full packets as soon as they are filled (called between tokens/rows).
    public override void Check()
    {
        int body = s.PacketSize - 8;
        if (ms.Length <= body) return;
        byte[] all = ms.ToArray();
        int off = 0;
        while (all.Length - off > body) { s.SendPacket(0x04, all, off, body, false); off += body; }
        ms = new MemoryStream();
        ms.Write(all, off, all.Length - off);
    }

    public void Flush()
    {
        Check();
        byte[] rest = ms.ToArray();
        s.SendPacket(0x04, rest, 0, rest.Length, true);
        ms = new MemoryStream();
    }

    public void Done(byte token, ushort status, ushort curCmd, long count)
    {
        U8(token); U16(status); U16(curCmd); I64(count);
        Check();
    }

    public void EnvChange(byte type, string newV, string oldV)
    {
        var b = new TdsBuf(); b.U8(type); b.BStr(newV); b.BStr(oldV);
        U8(0xE3); U16(b.Length); Raw(b.ToArray());
    }

    public void EnvChangeBytes(byte type, byte[] newV)
    {
        var b = new TdsBuf(); b.U8(type); b.U8((byte)newV.Length); b.Raw(newV); b.U8(0);
        U8(0xE3); U16(b.Length); Raw(b.ToArray());
    }

    public void Error(int number, byte state, byte cls, string msg, string proc, int line)
    {
        var b = new TdsBuf();
        b.I32(number); b.U8(state); b.U8(cls); b.UStr(msg); b.BStr("SqlServerStub"); b.BStr(proc); b.I32(line);
        U8(0xAA); U16(b.Length); Raw(b.ToArray());
    }
}

enum Kind { Bit, Int, BigInt, Decimal, Double, DateTime, NVarChar, NVarCharMax, VarBinary, VarBinaryMax }

class Col
{
    public string Name; public Kind Kind; public int Size; public byte Prec, Scale;
}

static class ResultWriter
{
    static readonly DateTime Base1900 = new DateTime(1900, 1, 1);
    static readonly DateTime MinSql = new DateTime(1753, 1, 1);

    public static List<Col> Columns(MySqlDataReader rd)
    {
        var list = new List<Col>();
        foreach (var dc in rd.GetColumnSchema())
        {
            var c = new Col { Name = dc.ColumnName };
            var mc = dc as MySqlDbColumn;
            MySqlDbType t = mc != null ? mc.ProviderType : MySqlDbType.VarChar;
            int size = dc.ColumnSize ?? 0;
            switch (t)
            {
                case MySqlDbType.Bool: c.Kind = Kind.Bit; break;
                case MySqlDbType.Bit: c.Kind = size == 1 ? Kind.Bit : Kind.BigInt; break;
                case MySqlDbType.Byte: case MySqlDbType.UByte: case MySqlDbType.Int16: case MySqlDbType.UInt16:
                case MySqlDbType.Int24: case MySqlDbType.UInt24: case MySqlDbType.Int32: case MySqlDbType.Year:
                    c.Kind = Kind.Int; break;
                case MySqlDbType.UInt32: case MySqlDbType.Int64: case MySqlDbType.UInt64:
                    c.Kind = Kind.BigInt; break;
                case MySqlDbType.Decimal: case MySqlDbType.NewDecimal:
                    c.Kind = Kind.Decimal;
                    int p = Math.Clamp(dc.NumericPrecision ?? 38, 1, 38);
                    int sc = Math.Clamp(dc.NumericScale ?? 0, 0, 38);
                    if (sc > p) p = Math.Min(38, sc + 1);
                    c.Prec = (byte)p; c.Scale = (byte)Math.Min(sc, p);
                    break;
                case MySqlDbType.Float: case MySqlDbType.Double: c.Kind = Kind.Double; break;
                case MySqlDbType.DateTime: case MySqlDbType.Date: case MySqlDbType.Newdate: case MySqlDbType.Timestamp:
                    c.Kind = Kind.DateTime; break;
                case MySqlDbType.Binary: case MySqlDbType.VarBinary: case MySqlDbType.TinyBlob: case MySqlDbType.Blob:
                case MySqlDbType.MediumBlob: case MySqlDbType.LongBlob: case MySqlDbType.Geometry:
                    if (size > 0 && size <= 8000) { c.Kind = Kind.VarBinary; c.Size = size; } else c.Kind = Kind.VarBinaryMax;
                    break;
                default: // strings, text, enum, set, json, time, guid, null
                    if (size <= 0) size = 255;
                    if (size <= 4000) { c.Kind = Kind.NVarChar; c.Size = size; } else c.Kind = Kind.NVarCharMax;
                    break;
            }
            list.Add(c);
        }
        return list;
    }

    static int DecLen(int prec) => prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;

    public static void WriteColMetadata(TdsWriter w, List<Col> cols)
    {
        w.U8(0x81); w.U16(cols.Count);
        foreach (var c in cols)
        {
            w.I32(0);        // user type
            // Every result column is marked nullable, whatever the MariaDB column allows. SQL
            // Server reports each column's real nullability.
            w.U16(0x0001);   // flags: nullable
            switch (c.Kind)
            {
                case Kind.Bit: w.U8(0x68); w.U8(1); break;
                case Kind.Int: w.U8(0x26); w.U8(4); break;
                case Kind.BigInt: w.U8(0x26); w.U8(8); break;
                case Kind.Decimal: w.U8(0x6A); w.U8((byte)DecLen(c.Prec)); w.U8(c.Prec); w.U8(c.Scale); break;
                case Kind.Double: w.U8(0x6D); w.U8(8); break;
                case Kind.DateTime: w.U8(0x6F); w.U8(8); break;
                case Kind.NVarChar: w.U8(0xE7); w.U16(c.Size * 2); w.Raw(Session.Collation); break;
                case Kind.NVarCharMax: w.U8(0xE7); w.U16(0xFFFF); w.Raw(Session.Collation); break;
                case Kind.VarBinary: w.U8(0xA5); w.U16(c.Size); break;
                case Kind.VarBinaryMax: w.U8(0xA5); w.U16(0xFFFF); break;
            }
            w.BStr(c.Name);
        }
        w.Check();
    }

    public static void WriteRow(TdsWriter w, MySqlDataReader rd, List<Col> cols)
    {
        w.U8(0xD1);
        for (int i = 0; i < cols.Count; i++)
        {
            object v;
            try { v = rd.IsDBNull(i) ? null : rd.GetValue(i); }
            catch (Exception e) when (!(e is MySqlException)) { v = null; } // e.g. an invalid date
            var cell = new TdsBuf();
            try { WriteValue(cell, cols[i], v); }
            catch (Exception e) when (e is InvalidCastException || e is OverflowException || e is FormatException)
            {
                Program.Log($"column {cols[i].Name}: value {v} sent as NULL ({e.Message})");
                cell = new TdsBuf(); WriteValue(cell, cols[i], null);
            }
            w.Raw(cell.ToArray());
        }
        w.Check();
    }

    static void WriteValue(TdsBuf w, Col c, object v)
    {
        switch (c.Kind)
        {
            case Kind.Bit:
                if (v == null) { w.U8(0); return; }
                w.U8(1); w.U8((byte)(Convert.ToBoolean(v is ulong u0 ? u0 != 0 : v, CultureInfo.InvariantCulture) ? 1 : 0)); return;
            case Kind.Int:
                if (v == null) { w.U8(0); return; }
                w.U8(4); w.I32(Convert.ToInt32(v, CultureInfo.InvariantCulture)); return;
            case Kind.BigInt:
                if (v == null) { w.U8(0); return; }
                w.U8(8); w.I64(v is ulong ul ? unchecked((long)ul) : Convert.ToInt64(v, CultureInfo.InvariantCulture)); return;
            case Kind.Double:
                if (v == null) { w.U8(0); return; }
                w.U8(8); w.F64(Convert.ToDouble(v, CultureInfo.InvariantCulture)); return;
            case Kind.Decimal:
                {
                    if (v == null) { w.U8(0); return; }
                    decimal d = Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    int[] bits = decimal.GetBits(d);
                    int scale = (bits[3] >> 16) & 0xFF;
                    var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                    if (scale < c.Scale) mag *= BigInteger.Pow(10, c.Scale - scale);
                    else if (scale > c.Scale) mag = (mag + BigInteger.Pow(10, scale - c.Scale) / 2) / BigInteger.Pow(10, scale - c.Scale);
                    int len = DecLen(c.Prec);
                    byte[] mb = mag.ToByteArray(isUnsigned: true);
                    if (mb.Length > len - 1) len = 17;
                    var outb = new byte[len - 1];
                    Buffer.BlockCopy(mb, 0, outb, 0, Math.Min(mb.Length, outb.Length));
                    w.U8((byte)len); w.U8((byte)(d < 0 ? 0 : 1)); w.Raw(outb);
                    return;
                }
            case Kind.DateTime:
                {
                    if (v is DateTimeOffset dto) v = dto.DateTime;
                    if (v is DateOnly dOnly) v = dOnly.ToDateTime(TimeOnly.MinValue);
                    if (!(v is DateTime dt) || dt < MinSql) { w.U8(0); return; }
                    int days = (dt.Date - Base1900).Days;
                    int time = (int)(dt.TimeOfDay.Ticks / (double)TimeSpan.TicksPerMillisecond * 0.3 + 0.5);
                    if (time >= 300 * 86400) { days++; time = 0; }
                    w.U8(8); w.I32(days); w.I32(time);
                    return;
                }
            case Kind.NVarChar:
            case Kind.NVarCharMax:
                {
                    string s = v == null ? null : v is string str ? str : v is byte[] bb ? Encoding.UTF8.GetString(bb)
                        : v is DateTime dtv ? dtv.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
                        : Convert.ToString(v, CultureInfo.InvariantCulture);
                    byte[] data = s == null ? null : Encoding.Unicode.GetBytes(s);
                    if (c.Kind == Kind.NVarChar)
                    {
                        if (data == null) { w.U16(0xFFFF); return; }
                        // A value in a column of 4000 characters or fewer can still be longer than
                        // that here; it is sent only up to 32767 characters, so the client may
                        // receive more characters than the declared size.
                        if (data.Length > 65534) { Program.Log($"value of {c.Name} cut to 32767 characters"); Array.Resize(ref data, 65534); }
                        w.U16(data.Length); w.Raw(data);
                    }
                    else Plp(w, data);
                    return;
                }
            case Kind.VarBinary:
            case Kind.VarBinaryMax:
                {
                    byte[] data = v == null ? null : v is byte[] b ? b : Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    if (c.Kind == Kind.VarBinary)
                    {
                        if (data == null) { w.U16(0xFFFF); return; }
                        if (data.Length > 65534) { Program.Log($"value of {c.Name} cut to 65534 bytes"); Array.Resize(ref data, 65534); }
                        w.U16(data.Length); w.Raw(data);
                    }
                    else Plp(w, data);
                    return;
                }
        }
    }

    static void Plp(TdsBuf w, byte[] data)
    {
        if (data == null) { w.I64(-1); return; }
        w.I64(data.Length);
        if (data.Length > 0) { w.I32(data.Length); w.Raw(data); }
        w.I32(0);
    }
}
