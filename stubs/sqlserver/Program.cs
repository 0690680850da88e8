// STAND-IN for Microsoft SQL Server, which cannot run on these machines.
// It answers the TDS 7.4 protocol that System.Data.SqlClient speaks (plain, unencrypted: PRELOGIN,
// LOGIN7, SQL batches, RPC calls to sp_executesql, transaction-manager requests) on a loopback port,
// and hands the SQL to SQLite through Microsoft.Data.Sqlite, one SQLite connection per client
// connection. Only the T-SQL that the console sends is rewritten (see Rewrite). Result columns go back
// as SQL Server types; a failing statement answers an ERROR token, so the client sees a SqlException.
// Usage: SqlServerStandIn --port N --db FILE [--schema FILE]   (the schema script runs on a new database)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 14330;
            string db = "sk.db", schema = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--db") db = args[i + 1];
                else if (args[i] == "--schema") schema = args[i + 1];
            }
            string connectionString = new SqliteConnectionStringBuilder { DataSource = db, DefaultTimeout = 30 }.ToString();
            bool created = !File.Exists(db);
            using (var conn = Sql.Open(connectionString))
            {
                Sql.Execute(conn, "PRAGMA journal_mode=WAL");
                if (created && schema != null) Sql.RunScript(conn, File.ReadAllText(schema));
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port + " (" + db + ")");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client, connectionString).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>SQLite side: the T-SQL rewrite, the functions it calls, running a script.</summary>
    public static class Sql
    {
        private static readonly string[] Months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static SqliteConnection Open(string connectionString)
        {
            var conn = new SqliteConnection(connectionString);
            conn.Open();
            // CONVERT(datetime, x, 104): 'dd.mm.yyyy hh:mi[:ss]' to the stored form
            conn.CreateFunction("sk_convert104", (string s) => s == null ? null : ToStored(ParseDate(s)));
            // CONVERT(CHAR(n), x, 113): 'dd mon yyyy hh:mi:ss:mmm'
            conn.CreateFunction("sk_convert113", (string s) =>
            {
                if (s == null) return null;
                DateTime d = ParseDate(s);
                return d.ToString("dd ", CultureInfo.InvariantCulture) + Months[d.Month - 1] + d.ToString(" yyyy HH:mm:ss:fff", CultureInfo.InvariantCulture);
            });
            conn.CreateFunction("sk_getdate", () => ToStored(DateTime.Now));
            return conn;
        }

        public static string ToStored(DateTime d) { return d.ToString(DateFormat, CultureInfo.InvariantCulture); }

        public static DateTime ParseDate(string s)
        {
            string[] formats = { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "dd.MM.yyyy", "d.M.yyyy H:m", "d.M.yyyy" };
            return DateTime.ParseExact(s.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None);
        }

        public static void Execute(SqliteConnection conn, string sql)
        {
            using (var cmd = conn.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        /// <summary>Runs a T-SQL script: batches separated by GO lines.</summary>
        public static void RunScript(SqliteConnection conn, string script)
        {
            using (var tx = conn.BeginTransaction())
            {
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length == 0) continue;
                    // T-SQL needs no separator between statements; SQLite does
                    string statements = Regex.Replace(batch, @"\n(?=[ \t]*(CREATE|INSERT|UPDATE|DELETE)\b)", "\n;", RegexOptions.IgnoreCase);
                    using (var cmd = conn.CreateCommand()) { cmd.Transaction = tx; cmd.CommandText = Rewrite(statements); cmd.ExecuteNonQuery(); }
                }
                tx.Commit();
            }
        }

        /// <summary>Rewrites the T-SQL that the console sends into SQLite's dialect.</summary>
        public static string Rewrite(string sql)
        {
            // comments go; string concatenation with +, N'' literals (outside string literals)
            var sb = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    int end = sql.IndexOf('\n', i);
                    if (end < 0) end = sql.Length;
                    i = end - 1;
                }
                else if (c == '\'')
                {
                    int end = i + 1;
                    while (end < sql.Length && !(sql[end] == '\'' && (end + 1 >= sql.Length || sql[end + 1] != '\''))) end += sql[end] == '\'' ? 2 : 1;
                    sb.Append(sql, i, Math.Min(end + 1, sql.Length) - i);
                    i = end;
                }
                else if (c == 'N' && i + 1 < sql.Length && sql[i + 1] == '\'' && (i == 0 || !char.IsLetterOrDigit(sql[i - 1]) && sql[i - 1] != '_')) { }
                else if (c == '+' && (PrevNonSpace(sql, i) == '\'' || NextNonSpace(sql, i) == '\'' || NextNonSpace(sql, i) == 'N' && NextNonSpace(sql, NextIndex(sql, i)) == '\'')) sb.Append("||");
                else sb.Append(c);
            }
            sql = sb.ToString();
            // last_insert_rowid() belongs to the whole SQLite connection, so it can return an id
            // from an earlier batch on the same connection, where SCOPE_IDENTITY is limited to the
            // current batch or procedure.
            sql = Regex.Replace(sql, @"\s*\bSELECT\s+(SCOPE_IDENTITY|@@IDENTITY)\s*(\(\s*\))?", "; SELECT last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*datetime\s*,\s*([^,()]+?)\s*,\s*104\s*\)", "sk_convert104($1)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*n?(?:var)?char\s*\(\s*(\d+)\s*\)\s*,\s*([\w.\[\]]+)\s*,\s*113\s*\)", "substr(sk_convert113($2), 1, $1)", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\b0x([0-9A-Fa-f]*)\b", "X'$1'");
            sql = Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", "sk_getdate()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            // SQLite accepts explicit values for an INTEGER PRIMARY KEY at any time, so
            // IDENTITY_INSERT is simply dropped; SQL Server refuses such values while the setting
            // is OFF.
            sql = Regex.Replace(sql, @"\bSET\s+IDENTITY_INSERT\s+\S+\s+(ON|OFF)\b\s*;?", "", RegexOptions.IgnoreCase);
            // DDL: identity keys, text compared without case as SQL Server's default collation does
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s*(NOT\s+NULL\s+)?PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            // SQLite's NOCASE folds only ASCII letters, so Ä and ä compare as different here,
            // unlike SQL Server's case-insensitive collations.
            sql = Regex.Replace(sql, @"\b(nvarchar|varchar|nchar|char)\s*\(\s*(\d+|max)\s*\)", "$1($2) COLLATE NOCASE", RegexOptions.IgnoreCase);
            return sql;
        }

        private static int NextIndex(string s, int i) { i++; while (i < s.Length && char.IsWhiteSpace(s[i])) i++; return i; }
        private static char NextNonSpace(string s, int i) { i = NextIndex(s, i); return i < s.Length ? s[i] : '\0'; }
        private static char PrevNonSpace(string s, int i) { i--; while (i >= 0 && char.IsWhiteSpace(s[i])) i--; return i >= 0 ? s[i] : '\0'; }
    }

    /// <summary>One client connection: TDS messages in, tokens out.</summary>
    public class Session
    {
        private const byte BATCH = 0x01, RPC = 0x03, RESULT = 0x04, ATTENTION = 0x06, TRANSACTION = 0x0E, LOGIN7 = 0x10, PRELOGIN = 0x12;
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static long transactionCounter;
        private static readonly Regex DmyDate = new Regex(@"^\s*\d{1,2}\.\d{1,2}\.\d{4}(\s+\d{1,2}:\d{2}(:\d{2})?)?\s*$");

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly string connectionString;
        private SqliteConnection conn;
        private SqliteTransaction tx;
        private long txId;
        private int packetSize = 4096;

        public Session(TcpClient client, string connectionString)
        {
            this.client = client;
            this.connectionString = connectionString;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                conn = Sql.Open(connectionString);
                while (true)
                {
                    byte status;
                    byte type;
                    byte[] message = ReadMessage(out type, out status);
                    if (message == null) break;
                    if ((status & 0x08) != 0 && tx != null) { tx.Rollback(); tx = null; } // RESETCONNECTION
                    var w = new Writer();
                    switch (type)
                    {
                        case PRELOGIN: PreLogin(w); break;
                        case LOGIN7: Login(w); break;
                        case BATCH:
                            Execute(w, Encoding.Unicode.GetString(message, HeadersLength(message), message.Length - HeadersLength(message)), null, false);
                            break;
                        case RPC: Rpc(w, message); break;
                        case TRANSACTION: Transaction(w, message); break;
                        // Requests are answered one at a time on this thread, so an attention is
                        // read only after the request has finished and nothing is cancelled; SQL
                        // Server stops the running batch.
                        case ATTENTION: w.Done(0xFD, 0x0020, 0, 0); break;
                        default: throw new InvalidDataException("TDS message type " + type);
                    }
                    Send(RESULT, w.ToArray());
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine("session: " + e); }
            finally
            {
                if (tx != null) tx.Dispose();
                if (conn != null) conn.Dispose();
                client.Close();
            }
        }

        private byte[] ReadMessage(out byte type, out byte status)
        {
            var message = new MemoryStream();
            type = 0;
            status = 0;
            var header = new byte[8];
            do
            {
                if (!ReadExactly(header, 8)) return null;
                type = header[0];
                status |= header[1];
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExactly(body, body.Length)) return null;
                message.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        private void Send(byte type, byte[] data)
        {
            int offset = 0, packetId = 1;
            do
            {
                int chunk = Math.Min(packetSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                var packet = new byte[chunk + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((chunk + 8) >> 8);
                packet[3] = (byte)(chunk + 8);
                packet[6] = (byte)packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                stream.Write(packet, 0, packet.Length);
                offset += chunk;
            } while (offset < data.Length);
        }

        private static int HeadersLength(byte[] message) { return BitConverter.ToInt32(message, 0); }

        private void PreLogin(Writer w)
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, TERMINATOR
            byte[][] values = { new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Byte((byte)i);
                w.BigEndian16(offset);
                w.BigEndian16(values[i].Length);
                offset += values[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] v in values) w.Bytes(v);
        }

        private void Login(Writer w)
        {
            // Login always succeeds: the user name and password in the LOGIN7 message are never
            // read, whereas SQL Server checks them and answers a failed login with an error
            // instead of LOGINACK.
            w.EnvChange(1, Writer.BVarChar("sk"), Writer.BVarChar("master"));
            var collation = new Writer();
            collation.Byte(5);
            collation.Bytes(Collation);
            collation.Byte(0);
            w.EnvChangeRaw(7, collation.ToArray());
            // The packet size stays at 4096 whatever the client requests in LOGIN7, where SQL
            // Server agrees to the requested size.
            w.EnvChange(4, Writer.BVarChar(packetSize.ToString()), Writer.BVarChar(packetSize.ToString()));
            var ack = new Writer();
            ack.Byte(1);
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.Bytes(Writer.BVarChar("Microsoft SQL Server"));
            ack.Bytes(new byte[] { 16, 0, 0x07, 0xD0 });
            w.Byte(0xAD);
            w.Int16(ack.Length);
            w.Bytes(ack.ToArray());
            w.Done(0xFD, 0, 0, 0);
        }

        private void Transaction(Writer w, byte[] message)
        {
            int request = BitConverter.ToUInt16(message, HeadersLength(message));
            byte[] old = BitConverter.GetBytes(txId);
            if (request == 5) // begin
            {
                // A begin while a transaction is open throws outside Execute's error handling, so
                // Run closes the connection; SQL Server nests the transaction and raises its count
                // instead.
                if (tx != null) throw new InvalidOperationException("nested transaction");
                tx = conn.BeginTransaction();
                txId = Interlocked.Increment(ref transactionCounter);
                w.EnvChange(8, Writer.BVarByte(BitConverter.GetBytes(txId)), new byte[] { 0 });
            }
            else if (request == 7 || request == 8) // commit, rollback
            {
                if (tx != null)
                {
                    if (request == 7) tx.Commit(); else tx.Rollback();
                    tx.Dispose();
                    tx = null;
                }
                w.EnvChange(request == 7 ? (byte)9 : (byte)10, new byte[] { 0 }, Writer.BVarByte(old));
                txId = 0;
            }
            w.Done(0xFD, 0, 0, 0);
        }

        private void Rpc(Writer w, byte[] message)
        {
            var r = new Reader(message, HeadersLength(message));
            int nameLength = r.UInt16();
            if (nameLength != 0xFFFF) throw new NotSupportedException("RPC " + r.Chars(nameLength));
            int procId = r.UInt16();
            // Only sp_executesql is run; any other procedure throws and ends the connection, where
            // SQL Server would run it.
            if (procId != 10) throw new NotSupportedException("RPC procedure id " + procId);
            r.UInt16(); // option flags
            string statement = null;
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            int index = 0;
            while (r.Position < message.Length)
            {
                string name = r.Chars(r.Byte());
                r.Byte(); // status flags
                object value = r.TypedValue();
                if (index == 0) statement = (string)value;
                else if (index > 1) parameters[name.TrimStart('@')] = value;
                index++;
            }
            Execute(w, statement, parameters, true);
        }

        private void Execute(Writer w, string tsql, Dictionary<string, object> parameters, bool rpc)
        {
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            try
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.Transaction = tx;
                    cmd.CommandText = Sql.Rewrite(tsql);
                    if (parameters != null)
                    {
                        foreach (Match m in Regex.Matches(cmd.CommandText, @"@(\w+)"))
                        {
                            object value;
                            if (cmd.Parameters.Contains(m.Value) || !parameters.TryGetValue(m.Groups[1].Value, out value)) continue;
                            // a string 'dd.mm.yyyy[ hh:mi]' is compared as the date it is (dmy, as the console's server converts it)
                            if (value is string s && DmyDate.IsMatch(s)) value = Sql.ToStored(Sql.ParseDate(s));
                            cmd.Parameters.AddWithValue(m.Value, value ?? DBNull.Value);
                        }
                    }
                    var results = new List<ResultSet>();
                    int affected;
                    using (var reader = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount > 0) results.Add(ResultSet.Read(reader));
                        } while (reader.NextResult());
                        affected = reader.RecordsAffected;
                    }
                    foreach (ResultSet set in results)
                    {
                        set.Write(w);
                        w.Done(done, 0x0011, 0xC1, set.Rows.Count);
                    }
                    if (rpc)
                    {
                        if (affected >= 0) w.Done(0xFF, 0x0011, 0xC3, affected);
                        w.Byte(0x79);
                        w.Int32(0);
                        w.Done(0xFE, 0, 0xE0, 0);
                    }
                    else w.Done(0xFD, affected >= 0 ? 0x0010 : 0, 0xC3, Math.Max(affected, 0));
                }
            }
            catch (Exception e) when (e is SqliteException || e is InvalidOperationException || e is FormatException)
            {
                Console.Error.WriteLine("SQL error: " + e.Message + "\n  in: " + tsql);
                w.Error(e.Message);
                if (rpc) { w.Byte(0x79); w.Int32(0); }
                w.Done(rpc ? (byte)0xFE : (byte)0xFD, 0x0002, 0, 0);
            }
        }
    }

    /// <summary>A result set read from SQLite, with the SQL Server type of each column.</summary>
    public class ResultSet
    {
        private enum Kind { Int, BigInt, Bit, DateTime, NVarChar, VarBinary }
        private string[] names;
        private Kind[] kinds;
        public List<object[]> Rows = new List<object[]>();

        public static ResultSet Read(SqliteDataReader reader)
        {
            var set = new ResultSet { names = new string[reader.FieldCount], kinds = new Kind[reader.FieldCount] };
            string[] declared = new string[reader.FieldCount];
            for (int i = 0; i < reader.FieldCount; i++)
            {
                set.names[i] = reader.GetName(i);
                declared[i] = (reader.GetDataTypeName(i) ?? "").ToUpperInvariant();
            }
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                set.Rows.Add(row);
            }
            for (int i = 0; i < set.names.Length; i++) set.kinds[i] = KindOf(declared[i], set.Rows, i);
            return set;
        }

        private static Kind KindOf(string declared, List<object[]> rows, int column)
        {
            if (declared.Contains("BIGINT")) return Kind.BigInt;
            if (declared.Contains("BIT")) return Kind.Bit;
            if (declared.Contains("DATE") || declared.Contains("TIME")) return Kind.DateTime;
            if (declared.Contains("CHAR") || declared.Contains("TEXT") || declared.Contains("CLOB")) return Kind.NVarChar;
            if (declared.Contains("BINARY") || declared.Contains("IMAGE")) return Kind.VarBinary;
            // an expression or an INTEGER column: what the values are
            Kind kind = declared.Contains("INT") ? Kind.Int : Kind.NVarChar;
            bool any = false;
            foreach (object[] row in rows)
            {
                object v = row[column];
                if (v == null) continue;
                if (v is long l) { if (!any || kind == Kind.Int) kind = l < int.MinValue || l > int.MaxValue ? Kind.BigInt : Kind.Int; }
                else if (v is byte[]) kind = Kind.VarBinary;
                else kind = Kind.NVarChar;
                any = true;
            }
            return kind;
        }

        public void Write(Writer w)
        {
            plp = new bool[names.Length];
            for (int i = 0; i < names.Length; i++) plp[i] = IsLong(i);
            w.Byte(0x81);
            w.Int16(names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                w.Int32(0);       // user type
                w.Int16(0x0009);  // nullable, updatable
                WriteTypeInfo(w, i);
                w.Bytes(Writer.BVarChar(names[i]));
            }
            foreach (object[] row in Rows)
            {
                w.Byte(0xD1);
                for (int i = 0; i < row.Length; i++) WriteValue(w, i, row[i]);
            }
        }

        private bool IsLong(int column)
        {
            foreach (object[] row in Rows) if (row[column] is string s && s.Length > 4000 || row[column] is byte[] b && b.Length > 8000) return true;
            return false;
        }

        private void WriteTypeInfo(Writer w, int i)
        {
            switch (kinds[i])
            {
                case Kind.Int: w.Byte(0x26); w.Byte(4); break;
                case Kind.BigInt: w.Byte(0x26); w.Byte(8); break;
                case Kind.Bit: w.Byte(0x68); w.Byte(1); break;
                case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;
                case Kind.VarBinary: w.Byte(0xA5); w.Int16(plp[i] ? 0xFFFF : 8000); break;
                default: w.Byte(0xE7); w.Int16(plp[i] ? 0xFFFF : 8000); w.Bytes(Session.Collation); break;
            }
        }

        private void WriteValue(Writer w, int column, object v)
        {
            Kind kind = kinds[column];
            switch (kind)
            {
                case Kind.Int: case Kind.BigInt: case Kind.Bit:
                {
                    int size = kind == Kind.BigInt ? 8 : kind == Kind.Int ? 4 : 1;
                    if (v == null) { w.Byte(0); break; }
                    long l = v is string s ? long.Parse(s, CultureInfo.InvariantCulture) : Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    w.Byte((byte)size);
                    w.Bytes(BitConverter.GetBytes(l), size);
                    break;
                }
                case Kind.DateTime:
                {
                    if (v == null) { w.Byte(0); break; }
                    DateTime d = Sql.ParseDate(Convert.ToString(v, CultureInfo.InvariantCulture));
                    w.Byte(8);
                    w.Int32((d.Date - new DateTime(1900, 1, 1)).Days);
                    w.Int32((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                }
                default:
                {
                    byte[] data = v == null ? null : kind == Kind.VarBinary ? (v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture)))
                        : Encoding.Unicode.GetBytes(v is byte[] bytes ? Encoding.UTF8.GetString(bytes) : Convert.ToString(v, CultureInfo.InvariantCulture));
                    w.Value(data, plp[column]);
                    break;
                }
            }
        }

        private bool[] plp;
    }

    /// <summary>Little-endian token writer.</summary>
    public class Writer
    {
        private readonly MemoryStream ms = new MemoryStream();
        public int Length { get { return (int)ms.Length; } }
        public byte[] ToArray() { return ms.ToArray(); }
        public void Byte(byte b) { ms.WriteByte(b); }
        public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        public void Bytes(byte[] b, int count) { ms.Write(b, 0, count); }
        public void Int16(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void BigEndian16(int v) { Byte((byte)(v >> 8)); Byte((byte)v); }
        public void Int32(int v) { Bytes(BitConverter.GetBytes(v)); }

        public static byte[] BVarChar(string s)
        {
            var b = new byte[1 + s.Length * 2];
            b[0] = (byte)s.Length;
            Encoding.Unicode.GetBytes(s, 0, s.Length, b, 1);
            return b;
        }

        public static byte[] BVarByte(byte[] data)
        {
            var b = new byte[1 + data.Length];
            b[0] = (byte)data.Length;
            Buffer.BlockCopy(data, 0, b, 1, data.Length);
            return b;
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3);
            Int16(1 + newValue.Length + oldValue.Length);
            Byte(type);
            Bytes(newValue);
            Bytes(oldValue);
        }

        public void EnvChangeRaw(byte type, byte[] values)
        {
            Byte(0xE3);
            Int16(1 + values.Length);
            Byte(type);
            Bytes(values);
        }

        public void Done(byte token, int status, int command, long rows)
        {
            Byte(token);
            Int16(status);
            Int16(command);
            Bytes(BitConverter.GetBytes(rows));
        }

        public void Error(string text)
        {
            var e = new Writer();
            e.Int32(50000);
            e.Byte(1);
            e.Byte(16);
            e.Int16(text.Length);
            e.Bytes(Encoding.Unicode.GetBytes(text));
            e.Bytes(BVarChar("sqlserver-standin"));
            e.Byte(0);
            e.Int32(1);
            Byte(0xAA);
            Int16(e.Length);
            Bytes(e.ToArray());
        }

        /// <summary>A variable-length value: 2-byte length (0xFFFF null), or PLP chunks for a (max) column.</summary>
        public void Value(byte[] data, bool plp)
        {
            if (!plp)
            {
                if (data == null) { Int16(0xFFFF); return; }
                Int16(data.Length);
                Bytes(data);
                return;
            }
            if (data == null) { Bytes(BitConverter.GetBytes(ulong.MaxValue)); return; }
            Bytes(BitConverter.GetBytes((long)data.Length));
            if (data.Length > 0) { Int32(data.Length); Bytes(data); }
            Int32(0);
        }
    }

    /// <summary>Reads RPC parameters: TYPE_INFO then the value.</summary>
    public class Reader
    {
        private readonly byte[] data;
        public int Position;

        public Reader(byte[] data, int position) { this.data = data; Position = position; }

        public byte Byte() { return data[Position++]; }
        public int UInt16() { int v = BitConverter.ToUInt16(data, Position); Position += 2; return v; }
        public byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(data, Position, b, 0, n); Position += n; return b; }
        public string Chars(int n) { string s = Encoding.Unicode.GetString(data, Position, n * 2); Position += n * 2; return s; }

        /// <summary>The types of the console's parameters: int, bool, byte, string, byte[].</summary>
        public object TypedValue()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: case 0x68: // INTN BITN
                {
                    Byte();
                    int len = Byte();
                    if (len == 0) return null;
                    byte[] b = Take(len);
                    if (type == 0x68) return b[0] != 0 ? 1 : 0;
                    return len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                }
                case 0xE7: case 0xA5: // NVARCHAR, VARBINARY
                {
                    int max = UInt16();
                    if (type == 0xE7) Take(5);
                    byte[] b = max == 0xFFFF ? Plp() : Short();
                    if (b == null || type == 0xA5) return b;
                    return Encoding.Unicode.GetString(b);
                }
                default:
                    // Parameters of other types, such as datetime or decimal, throw and end the
                    // connection; SQL Server accepts them.
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
            }
        }

        private byte[] Short()
        {
            int len = UInt16();
            return len == 0xFFFF ? null : Take(len);
        }

        private byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(data, Position);
            Position += 8;
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int chunk = BitConverter.ToInt32(data, Position);
                Position += 4;
                if (chunk == 0) break;
                ms.Write(data, Position, chunk);
                Position += chunk;
            }
            return ms.ToArray();
        }
    }
}
