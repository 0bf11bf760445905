// Stand-in for SQL Server, for ZaldaNo.Common's LocalDbInitializer and MoveServiceDbLogging. It listens on
// 127.0.0.1 and speaks only the TDS that System.Data.SqlClient sends for those calls: pre-login
// (answered "encryption not supported"), login, SQL batch and sp_executesql with nvarchar and
// datetime parameters. The SQL goes to SQLite. "CREATE DATABASE [x] ON (..., FILENAME = 'f')"
// creates the SQLite file f; a login whose AttachDbFilename or database names a file opens it.
// A SELECT answers every column as nvarchar(max).
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace ZaldaNo.Stubs.SqlServer;

public sealed class TdsServer : IDisposable
{
    private static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34]; // SQL_Latin1_General_CP1_CI_AS
    private readonly TcpListener _listener;
    private readonly ConcurrentDictionary<string, string> _catalogFiles = new(StringComparer.OrdinalIgnoreCase);
    private readonly ConcurrentDictionary<TcpClient, bool> _clients = new();

    /// <summary>Each SQL text received, for the console program.</summary>
    public Action<string> Trace { get; set; } = _ => { };

    public int Port { get; }

    public TdsServer(int port = 0)
    {
        _listener = new TcpListener(IPAddress.Loopback, port);
        _listener.Start();
        Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        _ = AcceptAsync();
    }

    private async Task AcceptAsync()
    {
        while (true)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(); }
            catch (Exception) { return; }
            _clients[client] = true;
            _ = Task.Run(() =>
            {
                try { new Session(this, client.GetStream()).Run(); }
                catch (Exception) { /* the client went away */ }
                finally { _clients.TryRemove(client, out _); client.Dispose(); }
            });
        }
    }

    public void Dispose()
    {
        _listener.Stop();
        foreach (var client in _clients.Keys) client.Dispose();
    }

    private sealed class Session(TdsServer server, Stream stream)
    {
        private const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, Reply = 0x04;
        private static readonly Regex CreateDatabase = new(
            @"^\s*CREATE\s+DATABASE\s+\[(?<name>(?:[^\]]|\]\])+)\]\s+ON\s*\(.*FILENAME\s*=\s*N?'(?<file>(?:[^']|'')+)'.*\)\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private int _packetSize = 4096;
        private byte _packetId;
        private SqliteConnection _db;

        public void Run()
        {
            try
            {
                while (ReadMessage() is var (type, data))
                {
                    var reply = new Tokens();
                    switch (type)
                    {
                        case PreLogin: Send(PreLoginReply()); continue;
                        case Login7: LoginReply(data, reply); break;
                        case SqlBatch: Batch(data, reply); break;
                        case Rpc: Procedure(data, reply); break;
                        case Attention: reply.Done(0x20, 0, 0, 0xFD); break;
                        default: reply.Error(0, $"TDS message type {type} is not served by this stand-in."); reply.Done(0x02, 0, 0, 0xFD); break;
                    }
                    Send(reply.ToArray());
                }
            }
            finally { _db?.Dispose(); }
        }

        private (byte, byte[])? ReadMessage()
        {
            var body = new MemoryStream();
            var header = new byte[8];
            while (true)
            {
                if (!ReadExactly(header)) return null;
                var payload = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadExactly(payload)) return null;
                body.Write(payload);
                if ((header[1] & 0x01) != 0) return (header[0], body.ToArray());
            }
        }

        private bool ReadExactly(byte[] buffer)
        {
            try { stream.ReadExactly(buffer); return true; }
            catch (EndOfStreamException) { return false; }
        }

        private void Send(byte[] payload)
        {
            var chunk = _packetSize - 8;
            for (var offset = 0; offset == 0 || offset < payload.Length; offset += chunk)
            {
                var length = Math.Min(chunk, payload.Length - offset);
                var last = offset + length >= payload.Length;
                var packet = new byte[length + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[5] = 0x33; // SPID
                packet[6] = ++_packetId;
                Array.Copy(payload, offset, packet, 8, length);
                stream.Write(packet);
            }
            stream.Flush();
        }

        private static byte[] PreLoginReply()
        {
            // Option table (token, offset, length), then the data: version 15.0.2000, encryption
            // not supported, instance ok, no thread id, MARS off.
            byte[] options = [0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 0, 0x04, 0, 34, 0, 1, 0xFF];
            // Encryption is always answered as not supported, so a client that requires encryption
            // fails and the login travels in clear; SQL Server encrypts at least the login packet.
            return [.. options, 0x0F, 0x00, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00];
        }

        private void LoginReply(byte[] login, Tokens reply)
        {
            string Field(int at)
            {
                int offset = BitConverter.ToUInt16(login, at), length = BitConverter.ToUInt16(login, at + 2);
                return Encoding.Unicode.GetString(login, offset, length * 2);
            }
            // The user name and password in the login are never read or checked, unlike SQL
            // Server, which rejects bad credentials with error 18456.
            var requested = BitConverter.ToInt32(login, 8);
            var database = Field(68);
            var attachFile = Field(82);
            string file = null;
            if (attachFile.Length > 0)
            {
                if (!File.Exists(attachFile))
                {
                    reply.Error(5120, $"Unable to open the physical file \"{attachFile}\".", 14);
                    reply.Done(0x02, 0, 0, 0xFD);
                    return;
                }
                file = attachFile;
                if (database.Length > 0) server._catalogFiles[database] = file;
            }
            else if (database.Length > 0 && !database.Equals("master", StringComparison.OrdinalIgnoreCase)
                     && !server._catalogFiles.TryGetValue(database, out file))
            {
                reply.Error(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11);
                reply.Done(0x02, 0, 0, 0xFD);
                return;
            }
            // With no file, each session gets its own in-memory SQLite database that vanishes when
            // the connection closes, unlike SQL Server's master, which all connections share and
            // which persists.
            _db = new SqliteConnection(file == null ? "Data Source=:memory:" : new SqliteConnectionStringBuilder { DataSource = file }.ToString());
            _db.Open();

            reply.EnvChange(1, database.Length > 0 ? database : "master", "master");
            reply.EnvChangeCollation();
            var packetSize = requested is >= 512 and <= 32767 ? requested : 4096;
            reply.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            reply.LoginAck();
            reply.Done(0, 0, 0, 0xFD);
            _packetSize = packetSize;
        }

        private void Batch(byte[] data, Tokens reply)
        {
            var start = BitConverter.ToInt32(data, 0); // ALL_HEADERS
            var sql = Encoding.Unicode.GetString(data, start, data.Length - start);
            if (!Execute(sql, [], reply))
            {
                reply.Done(0x02, 0, 0, 0xFD);
            }
        }

        private void Procedure(byte[] data, Tokens reply)
        {
            var reader = new BinaryReader(new MemoryStream(data), Encoding.Unicode);
            reader.BaseStream.Position = reader.ReadInt32(); // ALL_HEADERS
            var nameLength = reader.ReadUInt16();
            var isExecuteSql = nameLength == 0xFFFF
                ? reader.ReadUInt16() == 10
                : new string(reader.ReadChars(nameLength)).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase);
            reader.ReadUInt16(); // option flags
            var parameters = new List<(string Name, byte Status, object Value)>();
            try
            {
                while (reader.BaseStream.Position < data.Length)
                {
                    var name = new string(reader.ReadChars(reader.ReadByte()));
                    var status = reader.ReadByte();
                    parameters.Add((name, status, ReadValue(reader)));
                }
            }
            catch (NotSupportedException e)
            {
                reply.Error(0, e.Message);
                reply.Done(0x02, 0, 0, 0xFE);
                return;
            }
            // Any procedure other than sp_executesql gets error 2812 here; SQL Server runs any
            // existing stored procedure.
            if (!isExecuteSql || parameters.Count == 0)
            {
                reply.Error(2812, "Only sp_executesql is served by this stand-in.");
                reply.Done(0x02, 0, 0, 0xFE);
                return;
            }
            var sql = (string)parameters[0].Value;
            // The declared parameter list is only quoted in the error message and never matched
            // against the values sent, unlike SQL Server, which checks names and types against it.
            var declared = parameters.Count > 1 ? (string)parameters[1].Value : "";
            var values = new List<SqliteParameter>();
            foreach (var (name, status, value) in parameters.Skip(2))
            {
                // A parameter sent as "default" has no default in sp_executesql.
                if ((status & 0x02) != 0)
                {
                    reply.Error(8178, $"The parameterized query '({declared})' expects the parameter '{name}', which was not supplied.");
                    reply.Done(0x02, 0, 0, 0xFE);
                    return;
                }
                values.Add(new SqliteParameter(name, value ?? DBNull.Value));
            }
            if (Execute(sql, values, reply, 0xFF))
            {
                reply.ReturnStatus(0);
                reply.Done(0, 0, 0, 0xFE);
            }
            else
            {
                reply.Done(0x02, 0, 0, 0xFE);
            }
        }

        /// <summary>
        /// Only nvarchar, nchar and 8-byte datetime parameters are read; any other type,
        /// smalldatetime included, makes the whole call fail, whereas SQL Server accepts every TDS
        /// parameter type.
        /// </summary>
        private static object ReadValue(BinaryReader reader)
        {
            var type = reader.ReadByte();
            switch (type)
            {
                case 0xE7: // NVARCHAR
                case 0xEF: // NCHAR
                    var maxLength = reader.ReadUInt16();
                    reader.ReadBytes(5); // collation
                    if (maxLength == 0xFFFF)
                    {
                        var total = reader.ReadUInt64();
                        if (total == ulong.MaxValue) return null;
                        var text = new MemoryStream();
                        for (var chunk = reader.ReadUInt32(); chunk != 0; chunk = reader.ReadUInt32())
                        {
                            text.Write(reader.ReadBytes((int)chunk));
                        }
                        return Encoding.Unicode.GetString(text.ToArray());
                    }
                    var length = reader.ReadUInt16();
                    return length == 0xFFFF ? null : Encoding.Unicode.GetString(reader.ReadBytes(length));
                case 0x6F: // DATETIMN
                    reader.ReadByte();
                    var size = reader.ReadByte();
                    if (size == 0) return null;
                    if (size != 8) throw new NotSupportedException("Only 8-byte datetime is served by this stand-in.");
                    var days = reader.ReadInt32();
                    var ticks = reader.ReadUInt32(); // 1/300 s
                    return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0));
                default:
                    throw new NotSupportedException($"Parameter type 0x{type:X2} is not served by this stand-in.");
            }
        }

        /// <summary>Runs the SQL and writes its result tokens; false after an error token.</summary>
        private bool Execute(string sql, List<SqliteParameter> parameters, Tokens reply, byte doneToken = 0xFD)
        {
            server.Trace(sql);
            var create = CreateDatabase.Match(sql);
            try
            {
                if (create.Success)
                {
                    var file = create.Groups["file"].Value.Replace("''", "'");
                    if (File.Exists(file))
                    {
                        reply.Error(5170, $"Cannot create file '{file}' because it already exists.");
                        return false;
                    }
                    using (var created = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file }.ToString()))
                    {
                        created.Open();
                    }
                    server._catalogFiles[create.Groups["name"].Value.Replace("]]", "]")] = file;
                    reply.Done(0, 0, 0, doneToken);
                    return true;
                }
                // SQL text runs on SQLite as it is, so T-SQL that SQLite does not understand fails
                // here even where SQL Server would run it.
                using var command = _db.CreateCommand();
                command.CommandText = sql;
                command.Parameters.AddRange(parameters);
                using var rows = command.ExecuteReader();
                if (rows.FieldCount > 0)
                {
                    reply.ColumnMetadata(Enumerable.Range(0, rows.FieldCount).Select(rows.GetName));
                    long count = 0;
                    while (rows.Read())
                    {
                        reply.Row(Enumerable.Range(0, rows.FieldCount).Select(i => rows.IsDBNull(i) ? null : Convert.ToString(rows.GetValue(i), CultureInfo.InvariantCulture)));
                        count++;
                    }
                    reply.Done(0x10, 0xC1, count, doneToken);
                }
                else
                {
                    rows.Close();
                    reply.Done(rows.RecordsAffected >= 0 ? (ushort)0x10 : (ushort)0, 0, Math.Max(rows.RecordsAffected, 0), doneToken);
                }
                return true;
            }
            catch (Exception e) when (e is SqliteException or IOException or UnauthorizedAccessException)
            {
                // Every SQLite or file failure is reported as error 50000, not the error number
                // SQL Server would give.
                reply.Error(50000, e.Message);
                return false;
            }
        }
    }

    /// <summary>A TDS token stream.</summary>
    private sealed class Tokens
    {
        private readonly MemoryStream _buffer = new();
        private readonly BinaryWriter _out;

        public Tokens() => _out = new BinaryWriter(_buffer, Encoding.Unicode);

        public byte[] ToArray() => _buffer.ToArray();

        private void BVarChar(string text)
        {
            _out.Write((byte)text.Length);
            _out.Write(Encoding.Unicode.GetBytes(text));
        }

        public void Error(int number, string message, byte severity = 16)
        {
            var body = new Tokens();
            body._out.Write(number);
            body._out.Write((byte)1); // state
            body._out.Write(severity);
            body._out.Write((ushort)message.Length);
            body._out.Write(Encoding.Unicode.GetBytes(message));
            body.BVarChar("SqlServerStandIn");
            body.BVarChar("");
            body._out.Write(1); // line
            WithLength(0xAA, body);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var body = new Tokens();
            body._out.Write(type);
            body.BVarChar(newValue);
            body.BVarChar(oldValue);
            WithLength(0xE3, body);
        }

        public void EnvChangeCollation()
        {
            var body = new Tokens();
            body._out.Write((byte)7);
            body._out.Write((byte)Collation.Length);
            body._out.Write(Collation);
            body._out.Write((byte)0);
            WithLength(0xE3, body);
        }

        public void LoginAck()
        {
            var body = new Tokens();
            body._out.Write((byte)1); // SQL interface
            body._out.Write([0x74, 0x00, 0x00, 0x04]); // TDS 7.4
            body.BVarChar("Microsoft SQL Server");
            body._out.Write([15, 0, 0x07, 0xD0]);
            WithLength(0xAD, body);
        }

        public void ColumnMetadata(IEnumerable<string> names)
        {
            var list = names.ToList();
            _out.Write((byte)0x81);
            _out.Write((ushort)list.Count);
            foreach (var name in list)
            {
                _out.Write(0u); // user type
                _out.Write((ushort)0x0001); // nullable
                // Every column is described as nullable nvarchar(max) and each value is sent as
                // invariant-culture text, so a typed getter such as GetInt32 on the client throws
                // InvalidCastException, where SQL Server sends the column's own type.
                _out.Write((byte)0xE7); // nvarchar(max)
                _out.Write((ushort)0xFFFF);
                _out.Write(Collation);
                BVarChar(name);
            }
        }

        public void Row(IEnumerable<string> values)
        {
            _out.Write((byte)0xD1);
            foreach (var value in values)
            {
                if (value == null)
                {
                    _out.Write(ulong.MaxValue);
                    continue;
                }
                var bytes = Encoding.Unicode.GetBytes(value);
                _out.Write((ulong)bytes.Length);
                if (bytes.Length > 0)
                {
                    _out.Write((uint)bytes.Length);
                    _out.Write(bytes);
                }
                _out.Write(0u);
            }
        }

        public void ReturnStatus(int value)
        {
            _out.Write((byte)0x79);
            _out.Write(value);
        }

        public void Done(ushort status, ushort command, long count, byte token)
        {
            _out.Write(token);
            _out.Write(status);
            _out.Write(command);
            _out.Write(count);
        }

        private void WithLength(byte token, Tokens body)
        {
            var bytes = body.ToArray();
            _out.Write(token);
            _out.Write((ushort)bytes.Length);
            _out.Write(bytes);
        }
    }
}
