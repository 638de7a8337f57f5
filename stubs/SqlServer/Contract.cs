// Stand-in for Microsoft SQL Server (see README): the contract between the TDS wire layer (Tds/) and the
// engine (Engine/) that runs T-SQL on PostgreSQL. The wire layer calls only these members.
using System;
using System.Collections.Generic;

namespace SqlServerStandIn
{
    /// <summary>Settings of the stand-in, from the command line (Program.cs).</summary>
    public sealed class Settings
    {
        public string ListenAddress = "127.0.0.1";
        public int Port = 1433;                       // TDS
        public string InstanceName = "SQLEXPRESS";    // answered on UDP 1434 (SQL Browser)
        public string PostgresConnection = "Host=127.0.0.1;Port=54329;Username=postgres"; // no Database= part
        public string TemplateScript;                 // T-SQL file that creates a new database (src/LoanCenter/Data/TaavonTemp.sql)
        public string TemplateDatabase = "Taavon";    // a database of this name is created from TemplateScript when missing
    }

    /// <summary>One result of a batch: a result set (Columns != null), a row count, or an error.</summary>
    public sealed class StatementResult
    {
        public List<ColumnInfo> Columns;              // null: no result set
        public List<object[]> Rows = new List<object[]>(); // values: DBNull, long, int, short, byte, bool, decimal, double, float, string, DateTime, byte[], Guid
        public long RecordsAffected = -1;             // -1: no count (DONE without COUNT bit)
        public EngineError Error;                     // not null: this statement failed; the batch goes on
    }

    public sealed class ColumnInfo
    {
        public string Name;
        public Type Type;                             // .NET type of the values (see Rows)
        public int MaxLength = -1;                    // strings/binary: -1 = MAX
        public byte Precision;                        // decimal
        public byte Scale;                            // decimal
        public bool Nullable = true;
    }

    public sealed class EngineError
    {
        public int Number = 50000;                    // SQL Server error number (208 invalid object, 207 invalid column, 2714 exists, 102 syntax...)
        public byte Class = 16;
        public byte State = 1;
        public string Message;
    }

    /// <summary>A parameter of sp_executesql: name with '@', declared T-SQL type text, value (as in StatementResult.Rows).</summary>
    public sealed class Parameter
    {
        public string Name;
        public string SqlType;
        public object Value;
        public bool IsOutput;
    }

    /// <summary>Implemented by the engine (Engine/Session.cs): one per TDS connection.</summary>
    public interface ISession : IDisposable
    {
        string Database { get; }                      // current database; changes on USE (the wire layer sends ENVCHANGE when it changes)
        bool InTransaction { get; }
        /// <summary>Runs a T-SQL batch (text of a SQL batch or the statement of sp_executesql with its parameters).</summary>
        List<StatementResult> ExecuteBatch(string sql, IList<Parameter> parameters);
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        /// <summary>The reset-connection flag: drop #temp tables, roll back, go back to the login database.</summary>
        void Reset();
        /// <summary>Column metadata of a table, for the bulk-load probe (select ... SET FMTONLY ON select * from T).</summary>
        List<ColumnInfo> DescribeTable(string table);
        /// <summary>Bulk load (insert bulk T (cols...)) of decoded rows; returns rows inserted.</summary>
        long BulkInsert(string table, IList<string> columns, IList<object[]> rows);
    }

    /// <summary>Implemented by the engine: opens a session for a login (database name from LOGIN7, may be empty).</summary>
    public interface IEngine
    {
        ISession Open(string user, string password, string database);
    }
}
