// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): one client connection. It speaks TDS 7.4 as
// SqlClient (the managed CoreFX one in Mono 6.8) needs it: PRELOGIN without encryption, LOGIN7 with an SQL login,
// SQL batches, sp_executesql, transaction manager requests, the reset-connection bit, attention and bulk load.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn.Tds
{
    public sealed class TdsConnection
    {
        const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        const int CmdSelect = 0xC1;
        const string BulkProbePrefix = "select @@trancount; SET FMTONLY ON select * from ";
        const string BulkInsertPrefix = "insert bulk ";

        readonly TcpClient client;
        readonly IEngine engine;
        readonly Settings settings;
        readonly int spid;
        readonly string serverName;
        string peer;
        Stream stream;
        PacketWriter w;
        ISession session;
        string loginDatabase;     // the database the client takes as its original one
        string toldDatabase;      // the database the client was last told of (ENVCHANGE 1)
        long transactionId;       // descriptor of the open transaction as the client knows it; 0: none
        static long lastTransactionId;
        string bulkTable;         // set by "insert bulk T (...)": the next BulkLoadBCP message loads T

        public TdsConnection(TcpClient client, IEngine engine, Settings settings, int spid)
        {
            this.client = client;
            this.engine = engine;
            this.settings = settings;
            this.spid = spid;
            serverName = Environment.MachineName + "\\" + settings.InstanceName;
        }

        public void Run()
        {
            peer = Convert.ToString(client.Client.RemoteEndPoint);
            try
            {
                client.NoDelay = true;
                stream = client.GetStream();
                w = new PacketWriter(stream, spid, 4096);
                TdsMessage m = PacketReader.ReadMessage(stream);
                if (m == null) return;
                if (m.Type != TdsMessage.PreLogin) throw new InvalidDataException("expected PRELOGIN, got packet type " + m.Type);
                SendPreLogin();
                m = PacketReader.ReadMessage(stream);
                if (m == null) return;
                if (m.Type != TdsMessage.Login7) throw new InvalidDataException("expected LOGIN7, got packet type " + m.Type);
                if (!Login(m.Data)) return;
                while ((m = PacketReader.ReadMessage(stream)) != null)
                {
                    if (m.Type == TdsMessage.Attention)
                    {
                        // The answer to the request went out whole before this was read; the client waits for this DONE.
                        WriteDone(Done, DoneAttention, 0, 0);
                        w.EndMessage();
                        continue;
                    }
                    // Both reset bits are handled alike, so the transaction descriptor is cleared
                    // either way. SQL Server keeps the open transaction when the skip-transaction
                    // bit is set.
                    if ((m.Status & (TdsMessage.StatusResetConnection | TdsMessage.StatusResetConnectionSkipTran)) != 0)
                    {
                        session.Reset();
                        toldDatabase = loginDatabase;
                        transactionId = 0;
                        bulkTable = null;
                    }
                    if (m.Data == null) continue; // a message the client gave up part-way
                    switch (m.Type)
                    {
                        case TdsMessage.SqlBatch: SqlBatch(m.Data); break;
                        case TdsMessage.Rpc: Rpc(m.Data); break;
                        case TdsMessage.TransactionManager: TransactionRequest(m.Data); break;
                        case TdsMessage.BulkLoad: BulkLoad(m.Data); break;
                        default: throw new InvalidDataException("unexpected packet type " + m.Type);
                    }
                }
            }
            catch (Exception e)
            {
                if (!(e is IOException)) Log("spid " + spid + " (" + peer + "): " + e.GetType().Name + ": " + e.Message);
            }
            finally
            {
                if (session != null)
                {
                    try { session.Dispose(); }
                    catch (Exception e) { Log("spid " + spid + ": closing the session: " + e.Message); }
                }
                client.Close();
            }
        }

        static void Log(string line) { Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss ", CultureInfo.InvariantCulture) + line); }

        // ---- PRELOGIN and LOGIN7 ----

        void SendPreLogin()
        {
            // Options: VERSION (6 bytes), ENCRYPTION (1: ENCRYPT_NOT_SUP), INSTOPT (1: 0 = instance matches),
            // THREADID (0 bytes), MARS (1: off), then the terminator; data follows the 5-byte entries.
            byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            byte[] tokens = { 0, 1, 2, 3, 4 };
            int at = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                w.WriteByte(tokens[i]);
                w.WriteByte((byte)(at >> 8)); w.WriteByte((byte)at);
                w.WriteByte((byte)(values[i].Length >> 8)); w.WriteByte((byte)values[i].Length);
                at += values[i].Length;
            }
            w.WriteByte(0xFF);
            foreach (byte[] v in values) w.WriteBytes(v);
            w.EndMessage();
        }

        bool Login(byte[] data)
        {
            var r = new PayloadReader(data);
            int packetSize = BitConverter.ToInt32(data, 8);
            string user = Field(r, 40);
            string database = Field(r, 68);
            int passOffset = BitConverter.ToUInt16(data, 44), passChars = BitConverter.ToUInt16(data, 46);
            var pass = new byte[passChars * 2];
            for (int i = 0; i < pass.Length; i++)
            {
                int b = data[passOffset + i] ^ 0xA5;
                pass[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            string password = Encoding.Unicode.GetString(pass);
            try
            {
                session = engine.Open(user, password, database);
            }
            catch (Exception e)
            {
                Log("spid " + spid + " (" + peer + "): login of '" + user + "' to '" + database + "' failed: " + e.Message);
                WriteError(new EngineError { Number = 18456, Class = 14, State = 1, Message = "Login failed for user '" + user + "'. " + e.Message });
                WriteDone(Done, DoneError, 0, 0);
                w.EndMessage();
                return false;
            }
            if (packetSize < 512) packetSize = 4096;
            if (packetSize > 32767) packetSize = 32767;
            loginDatabase = toldDatabase = session.Database;
            Log("spid " + spid + " (" + peer + "): login '" + user + "', database '" + loginDatabase + "', packet size " + packetSize);

            WriteEnvChange(1, loginDatabase, "master");
            w.WriteByte(0xE3);                       // ENVCHANGE 7: SQL collation
            w.WriteUInt16(1 + 1 + 5 + 1);
            w.WriteByte(7);
            w.WriteByte(5); w.WriteBytes(ResultWriter.Collation);
            w.WriteByte(0);
            // The language is always us_english here. SQL Server would switch to the language the
            // client names in LOGIN7, or to the login's default language.
            WriteEnvChange(2, "us_english", "");
            const string program = "Microsoft SQL Server";
            w.WriteByte(0xAD);                       // LOGINACK: SQL interface, TDS 7.4, program name, version 15.0.2000
            w.WriteUInt16(1 + 4 + 1 + program.Length * 2 + 4);
            w.WriteByte(1);
            w.WriteBytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.WriteBVarChar(program);
            w.WriteBytes(new byte[] { 15, 0, 0x07, 0xD0 });
            WriteEnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            WriteDone(Done, 0, 0, 0);
            w.EndMessage();
            w.PacketSize = packetSize;
            return true;
        }

        static string Field(PayloadReader r, int at)
        {
            return r.UnicodeAt(BitConverter.ToUInt16(r.Data, at), BitConverter.ToUInt16(r.Data, at + 2));
        }

        // ---- requests ----

        static void SkipAllHeaders(PayloadReader r)
        {
            int total = BitConverter.ToInt32(r.Data, r.Position);
            r.Skip(total);
        }

        void SqlBatch(byte[] data)
        {
            var r = new PayloadReader(data);
            SkipAllHeaders(r);
            string sql = r.ReadUnicode((data.Length - r.Position) / 2);
            if (sql.StartsWith(BulkProbePrefix, StringComparison.OrdinalIgnoreCase)) { BulkProbe(sql); return; }
            if (sql.StartsWith(BulkInsertPrefix, StringComparison.OrdinalIgnoreCase))
            {
                int open = sql.IndexOf(" (", BulkInsertPrefix.Length, StringComparison.Ordinal);
                // Everything after the table name is dropped here, including the column list and
                // any WITH options such as CHECK_CONSTRAINTS or TABLOCK. SQL Server would apply
                // those options to the load.
                bulkTable = sql.Substring(BulkInsertPrefix.Length, (open < 0 ? sql.Length : open) - BulkInsertPrefix.Length);
                WriteDone(Done, 0, 0, 0);
                w.EndMessage();
                return;
            }
            Execute(sql, null, false);
        }

        void Rpc(byte[] data)
        {
            var r = new PayloadReader(data);
            SkipAllHeaders(r);
            int nameLength = r.ReadUInt16();
            string name;
            if (nameLength == 0xFFFF)
            {
                int procId = r.ReadUInt16();
                name = procId == 10 ? "sp_executesql" : "procedure id " + procId;
            }
            else name = r.ReadUnicode(nameLength);
            r.ReadUInt16(); // option flags
            var names = new List<string>();
            var statuses = new List<byte>();
            var types = new List<TypeInfo>();
            var values = new List<object>();
            while (!r.AtEnd)
            {
                names.Add(r.ReadBVarChar());
                statuses.Add(r.ReadByte());
                TypeInfo t = TypeInfo.Read(r);
                types.Add(t);
                values.Add(t.ReadValue(r));
            }
            string plain = name;
            if (plain.StartsWith("sys.", StringComparison.OrdinalIgnoreCase)) plain = plain.Substring(4);
            // Only sp_executesql is run. SQL Server would also run other procedures by name and by
            // their well-known ids, such as sp_prepare or sp_execute; here every one of them gets
            // error 2812.
            if (!string.Equals(plain, "sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0 || !(values[0] is string))
            {
                WriteError(new EngineError { Number = 2812, Class = 16, State = 62, Message = "Could not find stored procedure '" + name + "'." });
                WriteDone(DoneProc, DoneError, 0, 0);
                w.EndMessage();
                return;
            }
            Dictionary<string, string> declared = ParseDeclarations(values.Count > 1 ? values[1] as string : null);
            var parameters = new List<Parameter>();
            for (int i = 2; i < values.Count; i++)
            {
                string declaredType;
                if (!declared.TryGetValue(names[i], out declaredType)) declaredType = types[i].SqlTypeName();
                parameters.Add(new Parameter { Name = names[i], SqlType = declaredType, Value = values[i], IsOutput = (statuses[i] & 1) != 0 });
            }
            Execute((string)values[0], parameters, true);
        }

        /// <summary>"@a bigint,@b nvarchar(4000)" -> @a: bigint, @b: nvarchar(4000) (OUTPUT dropped).</summary>
        static Dictionary<string, string> ParseDeclarations(string text)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(text)) return result;
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '(') depth++;
                else if (text[i] == ')') depth--;
                else if (text[i] == ',' && depth == 0) { parts.Add(text.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(text.Substring(start));
            foreach (string part in parts)
            {
                string p = part.Trim();
                int space = p.IndexOfAny(new[] { ' ', '\t', '\r', '\n' });
                if (space < 0) continue;
                string type = p.Substring(space + 1).Trim();
                foreach (string suffix in new[] { " output", " out" })
                    if (type.EndsWith(suffix, StringComparison.OrdinalIgnoreCase)) type = type.Substring(0, type.Length - suffix.Length).Trim();
                result[p.Substring(0, space)] = type;
            }
            return result;
        }

        /// <summary>Runs a batch (or the statement of sp_executesql when inProc) and sends its results.</summary>
        void Execute(string sql, IList<Parameter> parameters, bool inProc)
        {
            bool wasInTransaction = session.InTransaction;
            List<StatementResult> results;
            try
            {
                results = session.ExecuteBatch(sql, parameters);
            }
            catch (Exception e)
            {
                Log("spid " + spid + ": the engine failed on a batch: " + e);
                results = new List<StatementResult> { new StatementResult { Error = new EngineError { Message = e.Message } } };
            }
            bool anyError = false;
            foreach (StatementResult res in results)
                if (res.Error != null)
                {
                    anyError = true;
                    Log("spid " + spid + ": error " + res.Error.Number + ": " + res.Error.Message);
                }
            WriteStateChanges(wasInTransaction, anyError);
            byte doneToken = inProc ? DoneInProc : Done;
            for (int i = 0; i < results.Count; i++)
            {
                StatementResult res = results[i];
                int more = inProc || i < results.Count - 1 ? DoneMore : 0;
                if (res.Columns != null)
                {
                    var types = new List<TypeInfo>();
                    for (int c = 0; c < res.Columns.Count; c++) types.Add(ResultWriter.WireType(res.Columns[c], res.Rows, c));
                    ResultWriter.WriteColMetadata(w, res.Columns, types);
                    foreach (object[] row in res.Rows) ResultWriter.WriteRow(w, row, types);
                    if (res.Error == null) WriteDone(doneToken, more | DoneCount, CmdSelect, res.Rows.Count);
                    else WriteDone(doneToken, DoneMore, CmdSelect, 0);
                }
                if (res.Error != null)
                {
                    WriteError(res.Error);
                    WriteDone(doneToken, more | DoneError, 0, 0);
                }
                else if (res.Columns == null)
                    WriteDone(doneToken, more | (res.RecordsAffected >= 0 ? DoneCount : 0), 0, Math.Max(0, res.RecordsAffected));
            }
            if (inProc)
            {
                w.WriteByte(0x79);                   // RETURNSTATUS
                w.WriteInt32(0);
                WriteDone(DoneProc, anyError ? DoneError : 0, 0, 0);
            }
            else if (results.Count == 0) WriteDone(Done, 0, 0, 0);
            w.EndMessage();
        }

        /// <summary>ENVCHANGEs for a change of database (USE) or of transaction state (BEGIN TRAN/COMMIT in T-SQL).</summary>
        void WriteStateChanges(bool wasInTransaction, bool anyError)
        {
            string database = session.Database;
            if (!string.Equals(database, toldDatabase, StringComparison.Ordinal))
            {
                WriteEnvChange(1, database, toldDatabase);
                toldDatabase = database;
            }
            bool inTransaction = session.InTransaction;
            if (!wasInTransaction && inTransaction) WriteBegin();
            else if (wasInTransaction && !inTransaction) WriteEnd(anyError ? 10 : 9);
        }

        void TransactionRequest(byte[] data)
        {
            var r = new PayloadReader(data);
            SkipAllHeaders(r);
            int request = r.ReadUInt16();
            try
            {
                switch (request)
                {
                    case 5:                              // TM_BEGIN_XACT: isolation level, name
                        // The isolation level and the transaction name are read and dropped. SQL
                        // Server would apply the level and give the transaction that name.
                        r.ReadByte();
                        r.Skip(r.ReadByte());
                        session.BeginTransaction();
                        WriteBegin();
                        break;
                    // The name and flags are ignored for both commit and rollback. SQL Server
                    // rolls back only to a named save point, and it can begin a new transaction
                    // when the commit flag asks for one.
                    case 7:                              // TM_COMMIT_XACT: name, flags
                        session.CommitTransaction();
                        WriteEnd(9);
                        break;
                    case 8:                              // TM_ROLLBACK_XACT: name, flags
                        session.RollbackTransaction();
                        WriteEnd(10);
                        break;
                    // Save points and distributed transaction requests (get DTC address,
                    // propagate, promote) get an error here, where SQL Server handles them.
                    default:
                        throw new NotSupportedException("transaction manager request " + request + " is not handled by the stand-in");
                }
                WriteDone(Done, 0, 0, 0);
            }
            catch (Exception e)
            {
                Log("spid " + spid + ": transaction request " + request + " failed: " + e.Message);
                WriteError(new EngineError { Message = e.Message });
                WriteDone(Done, DoneError, 0, 0);
            }
            w.EndMessage();
        }

        void WriteBegin()
        {
            transactionId = System.Threading.Interlocked.Increment(ref lastTransactionId);
            w.WriteByte(0xE3);
            w.WriteUInt16(11);
            w.WriteByte(8);
            w.WriteByte(8); w.WriteInt64(transactionId);
            w.WriteByte(0);
        }

        void WriteEnd(int type)
        {
            w.WriteByte(0xE3);
            w.WriteUInt16(11);
            w.WriteByte((byte)type);
            w.WriteByte(0);
            w.WriteByte(8); w.WriteInt64(transactionId);
            transactionId = 0;
        }

        // ---- bulk load (SqlBulkCopy) ----

        /// <summary>SqlBulkCopy's probe: "select @@trancount; SET FMTONLY ON select * from T SET FMTONLY OFF exec ..sp_tablecollations_100 N'.T'".
        /// Answers @@trancount, the columns of T (no rows) and the collation of each column.</summary>
        void BulkProbe(string sql)
        {
            int end = sql.IndexOf(" SET FMTONLY OFF", BulkProbePrefix.Length, StringComparison.OrdinalIgnoreCase);
            string table = sql.Substring(BulkProbePrefix.Length, (end < 0 ? sql.Length : end) - BulkProbePrefix.Length);
            var intType = new List<TypeInfo> { new TypeInfo { Type = TypeInfo.IntN, MaxLength = 4 } };
            ResultWriter.WriteColMetadata(w, new List<ColumnInfo> { new ColumnInfo { Name = "", Type = typeof(int), Nullable = true } }, intType);
            ResultWriter.WriteRow(w, new object[] { session.InTransaction ? 1 : 0 }, intType);
            WriteDone(Done, DoneMore | DoneCount, CmdSelect, 1);
            List<ColumnInfo> columns;
            try
            {
                columns = session.DescribeTable(table);
            }
            catch (Exception e)
            {
                Log("spid " + spid + ": bulk copy to " + table + ": " + e.Message);
                WriteError(new EngineError { Number = 208, Class = 16, State = 1, Message = "Invalid object name '" + table + "'. " + e.Message });
                WriteDone(Done, DoneError, 0, 0);
                w.EndMessage();
                return;
            }
            var types = new List<TypeInfo>();
            for (int c = 0; c < columns.Count; c++) types.Add(ResultWriter.WireType(columns[c], null, c));
            ResultWriter.WriteColMetadata(w, columns, types);
            WriteDone(Done, DoneMore, CmdSelect, 0);

            var collationColumns = new List<ColumnInfo>
            {
                new ColumnInfo { Name = "colid", Type = typeof(int), Nullable = false },
                new ColumnInfo { Name = "name", Type = typeof(string), MaxLength = 128, Nullable = false },
                new ColumnInfo { Name = "tds_collation_100", Type = typeof(byte[]), MaxLength = 5 },
                new ColumnInfo { Name = "collation_name", Type = typeof(string), MaxLength = 128 },
            };
            var rows = new List<object[]>();
            for (int c = 0; c < columns.Count; c++)
            {
                bool text = types[c].Type == TypeInfo.NVarChar;
                rows.Add(new object[] { c + 1, columns[c].Name, text ? (object)ResultWriter.Collation : DBNull.Value, text ? (object)ResultWriter.CollationName : DBNull.Value });
            }
            var collationTypes = new List<TypeInfo>();
            for (int c = 0; c < collationColumns.Count; c++) collationTypes.Add(ResultWriter.WireType(collationColumns[c], rows, c));
            ResultWriter.WriteColMetadata(w, collationColumns, collationTypes);
            foreach (object[] row in rows) ResultWriter.WriteRow(w, row, collationTypes);
            WriteDone(Done, DoneCount, CmdSelect, rows.Count);
            w.EndMessage();
        }

        /// <summary>The BulkLoadBCP message after "insert bulk T (...)": COLMETADATA, ROW tokens, DONE.</summary>
        void BulkLoad(byte[] data)
        {
            var r = new PayloadReader(data);
            var names = new List<string>();
            var types = new List<TypeInfo>();
            var rows = new List<object[]>();
            string table = bulkTable;
            bulkTable = null;
            while (!r.AtEnd)
            {
                byte token = r.ReadByte();
                if (token == 0x81)
                {
                    int count = r.ReadUInt16();
                    for (int i = 0; i < count; i++)
                    {
                        r.ReadInt32();                   // user type
                        r.ReadUInt16();                  // flags
                        TypeInfo t = TypeInfo.Read(r);
                        if (t.Type == TypeInfo.NText) r.ReadUsVarChar(); // table name
                        types.Add(t);
                        names.Add(r.ReadBVarChar());
                    }
                }
                else if (token == 0xD1)
                {
                    var row = new object[types.Count];
                    for (int i = 0; i < row.Length; i++) row[i] = types[i].ReadValue(r);
                    rows.Add(row);
                }
                else if (token == Done) break;          // SqlClient ends the rows with a short DONE (4-byte count)
                else throw new InvalidDataException("unexpected token 0x" + token.ToString("X2") + " in bulk load");
            }
            try
            {
                if (table == null) throw new InvalidOperationException("bulk load without insert bulk");
                long inserted = session.BulkInsert(table, names, rows);
                WriteDone(Done, DoneCount, 0, inserted);
            }
            catch (Exception e)
            {
                Log("spid " + spid + ": bulk load into " + table + " failed: " + e.Message);
                WriteError(new EngineError { Message = e.Message });
                WriteDone(Done, DoneError, 0, 0);
            }
            w.EndMessage();
        }

        // ---- tokens ----

        void WriteDone(byte token, int status, int curCmd, long count)
        {
            w.WriteByte(token);
            w.WriteUInt16(status);
            w.WriteUInt16(curCmd);
            w.WriteInt64(count);
        }

        void WriteEnvChange(byte type, string newValue, string oldValue)
        {
            newValue = newValue ?? "";
            oldValue = oldValue ?? "";
            w.WriteByte(0xE3);
            w.WriteUInt16(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2);
            w.WriteByte(type);
            w.WriteBVarChar(newValue);
            w.WriteBVarChar(oldValue);
        }

        void WriteError(EngineError e)
        {
            string message = e.Message ?? "";
            if (message.Length > 4000) message = message.Substring(0, 4000);
            w.WriteByte(0xAA);
            w.WriteUInt16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + serverName.Length * 2 + 1 + 4);
            w.WriteInt32(e.Number);
            w.WriteByte(e.State);
            w.WriteByte(e.Class);
            w.WriteUsVarChar(message);
            // The procedure name is always empty and the line always 1, whereas SQL Server reports
            // the real procedure and line of the failing statement.
            w.WriteBVarChar(serverName);
            w.WriteBVarChar("");                     // procedure
            w.WriteInt32(1);                         // line
        }
    }
}
