// Stand-in for Microsoft SQL Server, used by this project's tests and runs (stubs/start.sh builds and starts it).
// It speaks just enough TDS 7.4 for System.Data.SqlClient (PRELOGIN without encryption, LOGIN7, RPC, SQL batch,
// ATTENTION) and hands every request on to MariaDB: an RPC becomes CALL proc(?, ...) with the MariaDB procedure's
// parameters in their declared order, each matched by name with a TDS parameter (missing ones are NULL); a batch
// that is a bare procedure name calls that procedure, any other batch text goes to MariaDB as it is.
// It knows no procedures and no answers of its own.
// Usage: dotnet SqlServer.dll [host:port] [MariaDB connection string]
//        (or env TDS_LISTEN, MARIADB_CONNECTION; defaults 127.0.0.1:1433 and the connection string below).
// The database is the one the TDS login names (Initial Catalog).
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

// Listens for TDS clients and serves each connection on its own task, with its own MariaDB
// connection. Unlike SQL Server, the login's user name and password are never read. Every session
// logs into MariaDB with the one connection string chosen here and changes only the database.
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
var listen = IPEndPoint.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("TDS_LISTEN") ?? "127.0.0.1:1433");
var mariaDb = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("MARIADB_CONNECTION")
    ?? "Server=127.0.0.1;Port=3307;User ID=hovedopgave;Password=hovedopgave";
var listener = new TcpListener(listen);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on {listen}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new TdsSession(client, mariaDb).RunAsync());
}

/// <summary>One client connection: reads TDS messages and answers each from MariaDB.</summary>
sealed class TdsSession(TcpClient client, string mariaDb)
{
    const byte Batch = 1, Rpc = 3, Attention = 6, Reply = 4, Login7 = 0x10, PreLogin = 0x12;
    const ushort DoneMore = 1, DoneError = 2, DoneCount = 0x10, DoneAttn = 0x20;
    static readonly Encoding Utf16 = Encoding.Unicode;
    static readonly DateTime Epoch = new(1900, 1, 1);
    readonly NetworkStream net = client.GetStream();
    MySqlConnection db;
    int packetSize = 4096;
    byte packetId;

    public async Task RunAsync()
    {
        try
        {
            while (await ReadMessageAsync() is { } message)
            {
                var (type, status, data) = message;
                var w = new TokenWriter();
                try
                {
                    if ((status & 0x18) != 0 && db != null) // RESETCONNECTION / RESETCONNECTIONSKIPTRAN (pooled connection reused)
                    {
                        await db.ResetConnectionAsync();
                        w.Write((byte)0xE3); w.Write((ushort)3); w.Write((byte)18); w.Write((ushort)0);
                    }
                    switch (type)
                    {
                        case PreLogin: await SendAsync(PreLoginReply()); continue;
                        case Login7: await LoginAsync(data, w); break;
                        case Rpc: await RpcAsync(data, w); break;
                        case Batch: await BatchAsync(data, w); break;
                        // Only acknowledges the attention and cancels nothing. Requests are
                        // answered one after another, so by the time this message is read the
                        // previous request has already run to its end. SQL Server, by contrast,
                        // stops the running request.
                        case Attention: w.Done(0xFD, DoneAttn, 0, 0); break;
                        default: throw new NotSupportedException($"TDS message type {type} is not supported by the stand-in");
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine($"request type {type}: {e.Message}");
                    // Errors carry MariaDB's error numbers, or 50000 for any other exception, not
                    // the numbers SQL Server would give for the same fault.
                    w.Error((e as MySqlException)?.Number ?? 50000, e.Message);
                    w.Done(0xFD, DoneError, 0, 0);
                }
                await SendAsync(w.ToArray());
            }
        }
        catch (IOException) { }
        finally
        {
            if (db != null) await db.DisposeAsync();
            client.Dispose();
        }
    }

    // ---- packets ----
    async Task<(byte Type, byte Status, byte[] Data)?> ReadMessageAsync()
    {
        var body = new MemoryStream();
        var header = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            try { await net.ReadExactlyAsync(header); } catch (EndOfStreamException) { return null; }
            var chunk = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            await net.ReadExactlyAsync(chunk);
            body.Write(chunk);
            if (first) (type, status) = (header[0], header[1]);
            if ((header[1] & 1) != 0) return (type, status, body.ToArray());
        }
    }

    async Task SendAsync(byte[] data)
    {
        var output = new MemoryStream();
        int room = packetSize - 8, offset = 0;
        do
        {
            int n = Math.Min(room, data.Length - offset);
            var header = new byte[8];
            header[0] = Reply;
            header[1] = (byte)(offset + n == data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(header.AsSpan(2), (ushort)(n + 8));
            // Every session and packet reports the same SPID, whereas SQL Server gives each
            // session its own id.
            header[5] = 0x33; // SPID
            header[6] = ++packetId;
            output.Write(header);
            output.Write(data, offset, n);
            offset += n;
        } while (offset < data.Length);
        await net.WriteAsync(output.ToArray());
    }

    // ---- handshake ----
    static byte[] PreLoginReply()
    {
        // options: VERSION(6) ENCRYPTION(1) = NOT_SUP, INSTOPT(1), MARS(1) = off; 4 entries of 5 bytes + terminator
        byte[] values = [15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0];
        (byte Token, int Offset, int Length)[] options = [(0, 0, 6), (1, 6, 1), (2, 7, 1), (4, 8, 1)];
        // ENCRYPTION is always answered as not supported, so the client never starts TLS, unlike a
        // SQL Server that supports encryption.
        var reply = new byte[21 + values.Length];
        for (int i = 0; i < options.Length; i++)
        {
            reply[i * 5] = options[i].Token;
            BinaryPrimitives.WriteUInt16BigEndian(reply.AsSpan(i * 5 + 1), (ushort)(21 + options[i].Offset));
            BinaryPrimitives.WriteUInt16BigEndian(reply.AsSpan(i * 5 + 3), (ushort)options[i].Length);
        }
        reply[20] = 0xFF;
        values.CopyTo(reply, 21);
        return reply;
    }

    async Task LoginAsync(byte[] p, TokenWriter w)
    {
        packetSize = Math.Clamp(BitConverter.ToInt32(p, 8), 512, 32767);
        var database = Utf16.GetString(p, BitConverter.ToUInt16(p, 68), BitConverter.ToUInt16(p, 70) * 2);
        var cs = new MySqlConnectionStringBuilder(mariaDb) { AllowUserVariables = true };
        if (database != "") cs.Database = database;
        db = new MySqlConnection(cs.ConnectionString);
        try { await db.OpenAsync(); }
        catch (Exception e)
        {
            db = null;
            w.Error(18456, $"Login failed: {e.Message}", 14);
            w.Done(0xFD, DoneError, 0, 0);
            return;
        }
        w.EnvChange(1, cs.Database, "master");
        // The collation is always Latin1_General_CI_AS, whatever the MariaDB database uses,
        // whereas SQL Server reports the database's own collation.
        w.Write((byte)0xE3); w.Write((ushort)(1 + 1 + 5 + 1)); w.Write((byte)7); // collation Latin1_General_CI_AS
        w.Write((byte)5); w.Write(TokenWriter.Collation); w.Write((byte)0);
        const string prog = "Microsoft SQL Server";
        w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4)); // LOGINACK
        w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); w.BVarChar(prog); w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
        w.Done(0xFD, 0, 0, 0);
    }

    // ---- requests ----
    async Task BatchAsync(byte[] p, TokenWriter w)
    {
        var text = Utf16.GetString(p, BitConverter.ToInt32(p, 0), p.Length - BitConverter.ToInt32(p, 0)).Trim();
        var call = Regex.Match(text, @"^(?:exec(?:ute)?\s+)?((?:\[?\w+\]?\.)*\[?\w+\]?)\s*;?$", RegexOptions.IgnoreCase);
        if (call.Success) await CallAsync(call.Groups[1].Value, [], w, rpc: false);
        else await ExecuteAsync(text, [], w, rpc: false);
    }

    async Task RpcAsync(byte[] p, TokenWriter w)
    {
        int pos = BitConverter.ToInt32(p, 0); // skip ALL_HEADERS
        int nameLength = BitConverter.ToUInt16(p, pos); pos += 2;
        if (nameLength == 0xFFFF)
            throw new NotSupportedException($"RPC by procedure id {BitConverter.ToUInt16(p, pos)} (e.g. sp_executesql) is not supported by the stand-in");
        var proc = Utf16.GetString(p, pos, nameLength * 2); pos += nameLength * 2 + 2; // name, option flags
        var parameters = new List<(string Name, object Value)>();
        // Each parameter's status flags are skipped, so output parameters get no RETURNVALUE token
        // back and the client keeps the values it sent, unlike with SQL Server.
        while (pos < p.Length && p[pos] != 0xFF && p[pos] != 0x80)
        {
            var name = Utf16.GetString(p, pos + 1, p[pos] * 2); pos += 1 + p[pos] * 2 + 1; // name, status flags
            parameters.Add((name.TrimStart('@'), ReadValue(p, ref pos)));
        }
        await CallAsync(proc, parameters, w, rpc: true);
    }

    async Task CallAsync(string proc, List<(string Name, object Value)> given, TokenWriter w, bool rpc)
    {
        proc = proc.Split('.')[^1].Trim('[', ']');
        var declared = new List<string>();
        using (var q = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
            "AND SPECIFIC_NAME = @p AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", db))
        {
            q.Parameters.AddWithValue("@p", proc);
            using var r = await q.ExecuteReaderAsync();
            while (await r.ReadAsync()) declared.Add(r.GetString(0));
        }
        foreach (var g in given)
            if (!declared.Contains(g.Name, StringComparer.OrdinalIgnoreCase))
                throw new ArgumentException($"@{g.Name} is not a parameter for procedure {proc}.");
        // A declared parameter the client did not send is passed as NULL, whereas SQL Server uses
        // the parameter's default or fails when it has none.
        var values = declared.Select(d => given.FirstOrDefault(g => string.Equals(g.Name, d, StringComparison.OrdinalIgnoreCase)).Value).ToList();
        await ExecuteAsync($"CALL `{proc.Replace("`", "``")}`({string.Join(", ", declared.Select(_ => "?"))})", values, w, rpc);
    }

    async Task ExecuteAsync(string sql, List<object> values, TokenWriter w, bool rpc)
    {
        ushort final = 0;
        try
        {
            using var cmd = new MySqlCommand(sql, db);
            foreach (var v in values) cmd.Parameters.Add(new MySqlParameter { Value = v ?? DBNull.Value });
            using var r = await cmd.ExecuteReaderAsync();
            int sets = 0;
            do
            {
                if (r.FieldCount == 0) continue;
                var rows = new List<object[]>();
                while (await r.ReadAsync()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
                w.ResultSet(r.GetColumnSchema(), rows);
                w.Done(0xFF, DoneMore | DoneCount, 0xC1, rows.Count);
                sets++;
            } while (await r.NextResultAsync());
            if (sets == 0 && r.RecordsAffected >= 0) w.Done(0xFF, DoneMore | DoneCount, 0xC3, r.RecordsAffected);
        }
        catch (MySqlException e)
        {
            Console.WriteLine($"{sql}: {e.Message}");
            w.Error(e.Number, e.Message);
            final = DoneError;
        }
        // The return status is always 0 on success and -6 on error, not a value produced by the
        // procedure as SQL Server would send.
        if (rpc) { w.Write((byte)0x79); w.Write(final == 0 ? 0 : -6); w.Done(0xFE, final, 0xE0, 0); }
        else w.Done(0xFD, final, 0, 0);
    }

    // ---- parameter values (TYPE_INFO + value) ----
    static object ReadValue(byte[] p, ref int pos)
    {
        byte type = p[pos++];
        switch (type)
        {
            case 0x30 or 0x32: return Fixed(type, p.AsSpan(pos++, 1));           // tinyint, bit
            case 0x34: pos += 2; return Fixed(type, p.AsSpan(pos - 2, 2));       // smallint
            case 0x38 or 0x3A or 0x3B or 0x7A: pos += 4; return Fixed(type, p.AsSpan(pos - 4, 4)); // int, smalldatetime, real, smallmoney
            case 0x7F or 0x3C or 0x3D or 0x3E: pos += 8; return Fixed(type, p.AsSpan(pos - 8, 8)); // bigint, money, datetime, float
            case 0x1F: return null;
            case 0x26 or 0x68 or 0x6D or 0x6E or 0x6F or 0x24:                 // intn, bitn, fltn, moneyn, datetimn, guid
            {
                int length = p[pos + 1]; pos += 2 + length;
                return length == 0 ? null : Fixed(type, p.AsSpan(pos - length, length));
            }
            case 0x6A or 0x6C:                                                    // decimal, numeric
            {
                byte scale = p[pos + 2]; int length = p[pos + 3]; pos += 4 + length;
                if (length == 0) return null;
                var magnitude = new BigInteger(p.AsSpan(pos - length + 1, length - 1), isUnsigned: true);
                var value = (decimal)magnitude / (decimal)BigInteger.Pow(10, scale);
                return p[pos - length] == 1 ? value : -value;
            }
            case 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD:                   // nvarchar, nchar, varchar, char, varbinary, binary
            {
                bool max = BitConverter.ToUInt16(p, pos) == 0xFFFF, text = type is not (0xA5 or 0xAD);
                pos += 2 + (text ? 5 : 0);
                byte[] bytes;
                if (max)
                {
                    ulong total = BitConverter.ToUInt64(p, pos); pos += 8;
                    if (total == ulong.MaxValue) return null;
                    var all = new MemoryStream();
                    for (int n; (n = BitConverter.ToInt32(p, pos)) != 0; pos += 4 + n) all.Write(p, pos + 4, n);
                    pos += 4;
                    bytes = all.ToArray();
                }
                else
                {
                    int length = BitConverter.ToUInt16(p, pos); pos += 2;
                    if (length == 0xFFFF) return null;
                    bytes = p[pos..(pos += length)];
                }
                if (!text) return bytes;
                // varchar is sent in the code page of the collation this server announces (Latin1_General, 1252)
                return (type is 0xE7 or 0xEF ? Utf16 : Encoding.GetEncoding(1252)).GetString(bytes);
            }
            // Parameter types such as date, time, datetime2, datetimeoffset, xml and table-valued
            // parameters are not read and fail here, though SQL Server accepts them.
            default: throw new NotSupportedException($"TDS parameter type 0x{type:X2} is not supported by the stand-in");
        }
    }

    static object Fixed(byte type, ReadOnlySpan<byte> b) => (type, b.Length) switch
    {
        (0x30 or 0x26, 1) => b[0],
        (0x32 or 0x68, _) => b[0] != 0,
        (0x34 or 0x26, 2) => BitConverter.ToInt16(b),
        (0x38 or 0x26, 4) => BitConverter.ToInt32(b),
        (0x7F or 0x26, 8) => BitConverter.ToInt64(b),
        (0x3B or 0x6D, 4) => BitConverter.ToSingle(b),
        (0x3E or 0x6D, 8) => BitConverter.ToDouble(b),
        (0x7A or 0x6E, 4) => BitConverter.ToInt32(b) / 10000m,
        (0x3C or 0x6E, 8) => ((long)BitConverter.ToInt32(b) << 32 | BitConverter.ToUInt32(b[4..])) / 10000m,
        (0x3A or 0x6F, 4) => Epoch.AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b[2..])),
        (0x3D or 0x6F, 8) => Epoch.AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b[4..]) * 100000.0 / 3)),
        (0x24, 16) => new Guid(b),
        _ => throw new NotSupportedException($"TDS parameter type 0x{type:X2} of length {b.Length} is not supported by the stand-in"),
    };
}

/// <summary>Builds a TDS token stream (little-endian).</summary>
sealed class TokenWriter() : BinaryWriter(new MemoryStream())
{
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x00]; // Latin1_General_CI_AS
    const byte IntN = 0x26, BitN = 0x68, FltN = 0x6D, DateTimeN = 0x6F, DecimalN = 0x6A, NVarChar = 0xE7, VarBinary = 0xA5;

    public byte[] ToArray() => ((MemoryStream)OutStream).ToArray();
    public void BVarChar(string s) { Write((byte)s.Length); Write(Encoding.Unicode.GetBytes(s)); }
    void UsVarChar(string s) { Write((ushort)s.Length); Write(Encoding.Unicode.GetBytes(s)); }

    public void Done(byte token, ushort status, ushort command, long count)
    {
        Write(token); Write(status); Write(command); Write(count);
    }

    public void EnvChange(byte type, string newValue, string oldValue)
    {
        Write((byte)0xE3); Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
        Write(type); BVarChar(newValue); BVarChar(oldValue);
    }

    public void Error(int number, string message, byte severity = 16)
    {
        const string server = "HovedOpgave-stand-in";
        if (message.Length > 4000) message = message[..4000];
        Write((byte)0xAA); Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        Write(number); Write((byte)1); Write(severity); UsVarChar(message); BVarChar(server); BVarChar(""); Write(1);
    }

    record Column(string Name, byte Type, byte Length, byte Precision, byte Scale, bool Max);

    /// <summary>COLMETADATA and one ROW per row; the TDS type of each column follows its .NET type (and its values).</summary>
    public void ResultSet(IReadOnlyList<System.Data.Common.DbColumn> schema, List<object[]> rows)
    {
        // Column types follow MariaDB's .NET types rather than the declared column types, and
        // every column is marked nullable. Integers become int or bigint, floats become float,
        // dates become datetime, and anything else except byte arrays becomes nvarchar. For
        // instance, a DATE column reaches the client as datetime.
        var columns = schema.Select((c, i) =>
        {
            var values = rows.Select(r => r[i]).Where(v => v is not DBNull).ToList();
            switch (Type.GetTypeCode(c.DataType))
            {
                case TypeCode.Boolean: return new Column(c.ColumnName, BitN, 1, 0, 0, false);
                case TypeCode.SByte or TypeCode.Byte or TypeCode.Int16 or TypeCode.UInt16 or TypeCode.Int32 or TypeCode.UInt32 or TypeCode.Int64 or TypeCode.UInt64:
                    bool small = values.All(v => Convert.ToInt64(v) is >= int.MinValue and <= int.MaxValue);
                    return new Column(c.ColumnName, IntN, (byte)(small ? 4 : 8), 0, 0, false);
                case TypeCode.Decimal:
                    byte precision = (byte)Math.Clamp(c.NumericPrecision ?? 38, 1, 38);
                    return new Column(c.ColumnName, DecimalN, 17, precision, (byte)Math.Clamp(c.NumericScale ?? 0, 0, precision), false);
                case TypeCode.Single or TypeCode.Double: return new Column(c.ColumnName, FltN, 8, 0, 0, false);
                case TypeCode.DateTime: return new Column(c.ColumnName, DateTimeN, 8, 0, 0, false);
            }
            if (c.DataType == typeof(byte[]))
                return new Column(c.ColumnName, VarBinary, 0, 0, 0, values.Any(v => ((byte[])v).Length > 8000));
            return new Column(c.ColumnName, NVarChar, 0, 0, 0, values.Any(v => Text(v).Length > 4000));
        }).ToList();

        Write((byte)0x81); Write((ushort)columns.Count);
        foreach (var c in columns)
        {
            Write(0u); Write((ushort)1); Write(c.Type); // user type, flags (nullable)
            if (c.Type is NVarChar or VarBinary) Write((ushort)(c.Max ? 0xFFFF : 8000)); else Write(c.Length);
            if (c.Type == DecimalN) { Write(c.Precision); Write(c.Scale); }
            if (c.Type == NVarChar) Write(Collation);
            BVarChar(c.Name);
        }
        foreach (var row in rows)
        {
            Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++) Value(columns[i], row[i]);
        }
    }

    void Value(Column c, object v)
    {
        if (v is DBNull)
        {
            if (c.Type is not (NVarChar or VarBinary)) Write((byte)0);
            else if (c.Max) Write(ulong.MaxValue);
            else Write((ushort)0xFFFF);
            return;
        }
        switch (c.Type)
        {
            case IntN: Write(c.Length); if (c.Length == 4) Write(Convert.ToInt32(v)); else Write(Convert.ToInt64(v)); break;
            case BitN: Write((byte)1); Write((bool)v); break;
            case FltN: Write((byte)8); Write(Convert.ToDouble(v)); break;
            case DateTimeN:
                var d = (DateTime)v;
                Write((byte)8); Write((d.Date - new DateTime(1900, 1, 1)).Days);
                Write((uint)Math.Min(Math.Round((d - d.Date).Ticks * 3 / 100000.0), 25919999)); break;
            case DecimalN:
                var m = (decimal)v;
                var bits = decimal.GetBits(m);
                int scale = (bits[3] >> 16) & 0xFF;
                var magnitude = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
                magnitude = scale <= c.Scale ? magnitude * BigInteger.Pow(10, c.Scale - scale) : magnitude / BigInteger.Pow(10, scale - c.Scale);
                var bytes = new byte[16];
                magnitude.TryWriteBytes(bytes, out _, isUnsigned: true);
                Write((byte)17); Write((byte)(m < 0 ? 0 : 1)); Write(bytes); break;
            default:
                var data = v as byte[] ?? Encoding.Unicode.GetBytes(Text(v));
                if (!c.Max) { Write((ushort)data.Length); Write(data); break; }
                Write((ulong)data.Length);                      // PLP: total length, one chunk, terminator
                if (data.Length > 0) { Write(data.Length); Write(data); }
                Write(0); break;
        }
    }

    static string Text(object v) => v as string ?? Convert.ToString(v, CultureInfo.InvariantCulture);
}
