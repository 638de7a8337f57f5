// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): one session (one TDS connection) on one
// PostgreSQL connection. It parses a T-SQL batch with ScriptDom, runs its control flow itself (IF/ELSE,
// BEGIN/END, DECLARE/SET/SELECT @v=, RETURN), and translates each statement to PostgreSQL. A failed statement
// becomes an error result and the batch goes on; inside a transaction each statement runs under a savepoint,
// so a failure undoes only that statement, as in SQL Server.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;
using Npgsql.Schema;

namespace SqlServerStandIn.Engine
{
    internal sealed partial class PgSession : ISession
    {
        private readonly PgEngine engine;
        private readonly string loginDatabase;
        private readonly string pgOverride;        // set while the template database is made under a temporary name
        private string database;
        private NpgsqlConnection conn;
        private bool inTransaction;
        private bool noCount;
        private bool fmtOnly;                              // SET FMTONLY ON: queries give their columns only, nothing else runs
        private readonly TSql160Parser parser = new TSql160Parser(true);
        private Dictionary<string, Variable> variables = new Dictionary<string, Variable>();
        private List<NpgsqlParameter> commandParameters;   // parameters of the command being translated
        private Dictionary<string, string> commandParameterText;
        private bool inlineVariables;                      // write variables as literals (statements that take no parameters)
        private readonly List<string> globalTemps = new List<string>();

        private sealed class Variable
        {
            public string TsqlType;
            public string PgType;
            public object Value = DBNull.Value;
        }

        public PgSession(PgEngine engine, string database) : this(engine, database, null) { }

        public PgSession(PgEngine engine, string database, string pgName)
        {
            this.engine = engine;
            this.loginDatabase = database;
            this.database = database;
            this.pgOverride = pgName;
            Connect();
        }

        public string Database { get { return database; } }
        public bool InTransaction { get { return inTransaction; } }

        private void Connect()
        {
            conn = new NpgsqlConnection(engine.ConnectionString(pgOverride ?? PgEngine.PgName(database)));
            conn.Open();
            using (NpgsqlCommand c = new NpgsqlCommand("SELECT oid, typname FROM pg_type WHERE typnamespace = 'public'::regnamespace AND typname IN ('tinyint', 'tsql_bit')", conn))
            using (NpgsqlDataReader r = c.ExecuteReader())
                while (r.Read())
                {
                    if (r.GetString(1) == "tinyint") tinyintOid = Convert.ToUInt32(r.GetValue(0));
                    else bitOid = Convert.ToUInt32(r.GetValue(0));
                }
            relations.Clear();
        }

        public void Dispose()
        {
            if (conn == null) return;
            try
            {
                if (inTransaction) Command("ROLLBACK");
                DropGlobalTemps();
                conn.Dispose();
            }
            catch (Exception) { }
            conn = null;
        }

        private void DropGlobalTemps()
        {
            foreach (string t in globalTemps)
                try { Command("DROP TABLE IF EXISTS " + t); } catch (PostgresException) { }
            globalTemps.Clear();
        }

        // ---------------------------------------------------------------- transactions

        public void BeginTransaction()
        {
            // A nested BEGIN TRANSACTION does nothing here, and one COMMIT or ROLLBACK then ends
            // everything. SQL Server instead raises @@TRANCOUNT on each BEGIN, and each COMMIT
            // only lowers it until it reaches zero.
            if (inTransaction) return;
            Command("BEGIN");
            inTransaction = true;
        }

        public void CommitTransaction()
        {
            if (!inTransaction) throw new EngineException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            inTransaction = false;
            Command("COMMIT");
        }

        public void RollbackTransaction()
        {
            if (!inTransaction) throw new EngineException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            inTransaction = false;
            Command("ROLLBACK");
        }

        public void Reset()
        {
            if (inTransaction) { inTransaction = false; Command("ROLLBACK"); }
            noCount = false;
            fmtOnly = false;     // ##tables stay: they belong to the session, which a reset does not end
            if (!string.Equals(database, loginDatabase, StringComparison.OrdinalIgnoreCase))
            {
                conn.Dispose();
                database = loginDatabase;
                Connect();
            }
            else Command("DISCARD TEMP");
        }

        private void Command(string sql)
        {
            using (NpgsqlCommand c = new NpgsqlCommand(sql, conn)) c.ExecuteNonQuery();
        }

        /// <summary>Runs body as one statement: under a savepoint inside a transaction, in its own transaction when it sends several commands.</summary>
        private T Atomic<T>(bool several, Func<T> body)
        {
            if (inTransaction)
            {
                Command("SAVEPOINT tsql_statement");
                T r;
                try { r = body(); }
                catch (Exception)
                {
                    Command("ROLLBACK TO SAVEPOINT tsql_statement");
                    Command("RELEASE SAVEPOINT tsql_statement");
                    throw;
                }
                Command("RELEASE SAVEPOINT tsql_statement");
                return r;
            }
            if (!several) return body();
            Command("BEGIN");
            T v;
            try { v = body(); }
            catch (Exception)
            {
                try { Command("ROLLBACK"); } catch (Exception) { }
                throw;
            }
            Command("COMMIT");
            return v;
        }

        // ---------------------------------------------------------------- batches

        public List<StatementResult> ExecuteBatch(string sql, IList<Parameter> parameters)
        {
            List<StatementResult> results = new List<StatementResult>();
            IList<ParseError> errors;
            TSqlFragment tree = parser.Parse(new StringReader(sql), out errors);
            if (errors.Count > 0)
            {
                results.Add(Failure(102, errors[0].Message));
                return results;
            }
            variables = new Dictionary<string, Variable>();
            if (parameters != null)
                foreach (Parameter p in parameters)
                {
                    Variable v = NewVariable(p.SqlType);
                    v.Value = Coerce(p.Value, v.PgType);
                    variables[p.Name.ToLowerInvariant()] = v;
                }
            TSqlScript script = (TSqlScript)tree;
            foreach (TSqlBatch b in script.Batches)
            {
                foreach (TSqlStatement st in b.Statements)
                    if (!Run(st, results)) break;
                variables = new Dictionary<string, Variable>();
            }
            return results;
        }

        private static StatementResult Failure(int number, string message)
        {
            return new StatementResult { Error = new EngineError { Number = number, Message = message } };
        }

        /// <summary>Runs one statement; false stops the batch (RETURN). In a transaction a failed statement is undone alone.</summary>
        private bool Run(TSqlStatement st, List<StatementResult> results)
        {
            bool guard = inTransaction && !(st is IfStatement || st is BeginEndBlockStatement || st is TransactionStatement || st is UseStatement);
            try
            {
                if (guard) Command("SAVEPOINT tsql_run");
                bool go = Statement(st, results);
                if (guard && inTransaction) Command("RELEASE SAVEPOINT tsql_run");
                return go;
            }
            catch (Exception e)
            {
                // Every failure here ends only its own statement, and the batch goes on. In SQL
                // Server some errors, such as a failed conversion, abort the whole batch.
                if (!(e is PostgresException || e is EngineException || e is NpgsqlException)) throw;
                if (guard && inTransaction)
                {
                    Command("ROLLBACK TO SAVEPOINT tsql_run");
                    Command("RELEASE SAVEPOINT tsql_run");
                }
                if (e is PostgresException) results.Add(new StatementResult { Error = Errors.FromPostgres((PostgresException)e) });
                else if (e is EngineException) results.Add(Failure(((EngineException)e).Number, e.Message));
                else results.Add(Failure(50000, e.Message));
            }
            return true;
        }

        private bool Statement(TSqlStatement st, List<StatementResult> results)
        {
            if (st is IfStatement)
            {
                IfStatement s = (IfStatement)st;
                bool cond = Condition(s.Predicate);
                if (cond) return Run(s.ThenStatement, results);
                if (s.ElseStatement != null) return Run(s.ElseStatement, results);
                return true;
            }
            if (st is BeginEndBlockStatement)
            {
                foreach (TSqlStatement x in ((BeginEndBlockStatement)st).StatementList.Statements)
                    if (!Run(x, results)) return false;
                return true;
            }
            if (st is ReturnStatement) return false;
            if (st is DeclareVariableStatement) { Declare((DeclareVariableStatement)st); return true; }
            if (st is SetVariableStatement) { SetVariable((SetVariableStatement)st); return true; }
            // PRINT is accepted and dropped, so no message reaches the client. SQL Server returns
            // the printed text as an informational message.
            if (st is PrintStatement) return true;
            if (st is PredicateSetStatement)
            {
                PredicateSetStatement p = (PredicateSetStatement)st;
                if ((p.Options & SetOptions.NoCount) != 0) noCount = p.IsOn;
                if ((p.Options & SetOptions.FmtOnly) != 0) fmtOnly = p.IsOn;
                return true;
            }
            // These SET options, including SET TRANSACTION ISOLATION LEVEL, are accepted and
            // ignored here. SQL Server applies them to the session, so the isolation level stays
            // whatever the PostgreSQL connection uses.
            if (st is SetOnOffStatement || st is SetTransactionIsolationLevelStatement || st is SetCommandStatement)
                return true;
            if (st is UseStatement) { Use(((UseStatement)st).DatabaseName.Value); return true; }
            if (st is CreateDatabaseStatement)
            {
                engine.CreateDatabase(((CreateDatabaseStatement)st).DatabaseName.Value);
                return true;
            }
            if (st is BeginTransactionStatement) { BeginTransaction(); return true; }
            if (st is CommitTransactionStatement) { CommitTransaction(); return true; }
            if (st is RollbackTransactionStatement) { RollbackTransaction(); return true; }
            if (st is SelectStatement) { Select((SelectStatement)st, results); return true; }
            if (fmtOnly) return true;
            if (st is InsertStatement)
            {
                Translator t = NewTranslator(st);
                Dml(t.Insert(((InsertStatement)st).InsertSpecification), results);
                return true;
            }
            if (st is UpdateStatement)
            {
                Translator t = NewTranslator(st);
                Dml(t.Update(((UpdateStatement)st).UpdateSpecification), results);
                return true;
            }
            if (st is DeleteStatement)
            {
                Translator t = NewTranslator(st);
                Dml(t.Delete(((DeleteStatement)st).DeleteSpecification), results);
                return true;
            }
            if (Ddl(st)) { engine.SchemaChanged(); relations.Clear(); return true; }
            throw new EngineException(102, "The stand-in SQL Server does not run " + st.GetType().Name + " statements.");
        }

        private Translator NewTranslator(TSqlFragment f)
        {
            Translator t = new Translator(f);
            t.VariableText = VariableText;
            t.VariableKind = n => { Variable v; return variables.TryGetValue(n, out v) ? Translator.Kind(v.TsqlType) : '?'; };
            // @@trancount is only ever 0 or 1 here, because nested transactions are not counted.
            // Any other @@ name gets null from this delegate.
            t.GlobalText = n => n == "@@trancount" ? (inTransaction ? "1" : "0") : null;   // SqlBulkCopy's metadata probe asks for it
            commandParameters = new List<NpgsqlParameter>();
            commandParameterText = new Dictionary<string, string>();
            return t;
        }

        private string VariableText(string name)
        {
            Variable v;
            if (!variables.TryGetValue(name, out v))
                throw new EngineException(137, "Must declare the scalar variable \"" + name + "\".");
            if (inlineVariables) return "CAST(" + Values.Literal(v.Value) + " AS " + v.PgType + ")";
            string text;
            if (commandParameterText.TryGetValue(name, out text)) return text;
            NpgsqlParameter p = new NpgsqlParameter { Value = v.Value, DataTypeName = Values.BaseType(v.PgType) };
            commandParameters.Add(p);
            text = "CAST($" + commandParameters.Count + " AS " + v.PgType + ")";
            commandParameterText[name] = text;
            return text;
        }

        /// <summary>Set TSQL_TRACE=1 to see each PostgreSQL command on stderr.</summary>
        private static readonly bool trace = Environment.GetEnvironmentVariable("TSQL_TRACE") == "1";

        private NpgsqlCommand NewCommand(string sql)
        {
            if (trace) Console.Error.WriteLine("pg> " + sql);
            NpgsqlCommand c = new NpgsqlCommand(sql, conn);
            if (commandParameters != null)
                foreach (NpgsqlParameter p in commandParameters) c.Parameters.Add(p);
            commandParameters = null;
            return c;
        }

        // ---------------------------------------------------------------- variables and conditions

        private Variable NewVariable(string tsqlType)
        {
            string name = tsqlType.Trim();
            List<string> args = new List<string>();
            int i = name.IndexOf('(');
            if (i >= 0)
            {
                args.AddRange(name.Substring(i + 1).TrimEnd(')', ' ').Split(',').Select(a => a.Trim()));
                name = name.Substring(0, i).Trim();
            }
            return new Variable { TsqlType = tsqlType, PgType = Translator.PgType(name, args, false) };
        }

        private void Declare(DeclareVariableStatement st)
        {
            foreach (DeclareVariableElement d in st.Declarations)
            {
                // Table variables are rejected here, although SQL Server supports DECLARE @t TABLE
                // (...).
                if (d.DataType == null) throw new EngineException(102, "Table variables are not supported.");
                string type = d.DataType.Name.BaseIdentifier.Value;
                Variable v = new Variable { TsqlType = type, PgType = Translator.PgType(d.DataType, false) };
                string name = d.VariableName.Value.ToLowerInvariant();
                if (variables.ContainsKey(name))
                    throw new EngineException(134, "The variable name '" + d.VariableName.Value + "' has already been declared. Variable names must be unique within a query batch or stored procedure.");
                variables[name] = v;
                if (d.Value != null) v.Value = Evaluate(d, d.Value, v.PgType);
            }
        }

        private void SetVariable(SetVariableStatement st)
        {
            string name = st.Variable.Name.ToLowerInvariant();
            Variable v;
            if (!variables.TryGetValue(name, out v)) throw new EngineException(137, "Must declare the scalar variable \"" + st.Variable.Name + "\".");
            // Only SET @v = expression (and its compound forms) is run here. Other SQL Server
            // forms, such as assigning a cursor, end in error 102.
            if (st.Expression == null) throw new EngineException(102, "This form of SET is not supported.");
            string op = Translator.CompoundOperator(st.AssignmentKind);
            v.Value = Evaluate(st, st.Expression, v.PgType, op != null ? name : null, op);
        }

        /// <summary>The value of an expression converted to a variable's type (SET @v = ..., DECLARE @v t = ...).</summary>
        private object Evaluate(TSqlFragment owner, ScalarExpression e, string pgType, string compoundVar = null, string op = null)
        {
            Translator t = NewTranslator(owner);
            string expr = t.Emit(e);
            if (op != null) expr = VariableText(compoundVar) + " " + op + " (" + expr + ")";
            string sql = "SELECT CAST((" + expr + ") AS " + pgType + ")";
            object[] row = Atomic(false, () => FirstRow(NewCommand(sql)));
            return row == null ? DBNull.Value : row[0];
        }

        private bool Condition(BooleanExpression e)
        {
            Translator t = NewTranslator(e);
            string sql = "SELECT CASE WHEN " + t.Emit(e) + " THEN 1 ELSE 0 END";
            object[] row = Atomic(false, () => FirstRow(NewCommand(sql)));
            return row != null && Convert.ToInt32(row[0]) == 1;
        }

        private object[] FirstRow(NpgsqlCommand c)
        {
            using (c)
            using (NpgsqlDataReader r = c.ExecuteReader())
            {
                object[] last = null;
                while (r.Read())
                {
                    last = new object[r.FieldCount];
                    r.GetValues(last);
                }
                return last;
            }
        }

        // ---------------------------------------------------------------- SELECT

        private void Select(SelectStatement st, List<StatementResult> results)
        {
            Translator t = NewTranslator(st);
            QuerySpecification first = Translator.FirstSpec(st.QueryExpression);
            if (first != null && first.SelectElements.Count > 0 && first.SelectElements.All(e => e is SelectSetVariable))
            {
                AssignSelect(t, first);
                return;
            }
            if (st.Into != null)
            {
                SelectInto(st, results);
                return;
            }
            List<string> names = first == null ? new List<string>() : first.SelectElements.Select(Translator.OutputName).ToList();
            Dictionary<string, string> aliases = Translator.AliasNames(st);
            StatementResult res = WithUnionFix(st, t, () =>
            {
                string sql = t.Query(st.QueryExpression);
                if (fmtOnly) sql = "SELECT * FROM (" + sql + ") AS tsql_fmtonly WHERE false";
                return Atomic(false, () => Query(NewCommand(sql), names, aliases));
            });
            results.Add(res);
        }

        /// <summary>
        /// Runs run; when PostgreSQL refuses a UNION of a string and a number column (T-SQL converts the string to
        /// the number type), the branches are described, casts are set on the translator, and run is tried again.
        /// </summary>
        private T WithUnionFix<T>(TSqlFragment st, Translator t, Func<T> run)
        {
            try { return run(); }
            catch (PostgresException e)
            {
                if (e.SqlState != "42804" || !(e.MessageText.StartsWith("UNION types") || e.MessageText.StartsWith("EXCEPT types") || e.MessageText.StartsWith("INTERSECT types")))
                    throw;
                if (!FixUnions(st, t)) throw;
            }
            return run();
        }

        private static readonly string[] NumberOrder = { "smallint", "integer", "bigint", "numeric", "real", "double precision" };

        private bool FixUnions(TSqlFragment st, Translator t)
        {
            UnionCollector c = new UnionCollector();
            st.Accept(c);
            bool any = false;
            foreach (BinaryQueryExpression b in c.Unions)
            {
                List<QueryExpression> leaves = Translator.Leaves(b);
                List<List<string[]>> described = new List<List<string[]>>();
                try
                {
                    foreach (QueryExpression q in leaves)
                    {
                        commandParameters = new List<NpgsqlParameter>();
                        commandParameterText = new Dictionary<string, string>();
                        string sql = "SELECT * FROM (" + t.Query(q) + ") AS tsql_d LIMIT 0";
                        described.Add(Atomic(false, () =>
                        {
                            using (NpgsqlCommand cmd = NewCommand(sql))
                            using (NpgsqlDataReader r = cmd.ExecuteReader())
                                return r.GetColumnSchema().Select(x => new[] { x.ColumnName, Values.BaseType(x.DataTypeName ?? "text") == "text" ? "text" : (x.DataTypeName ?? "") }).ToList();
                        }));
                    }
                }
                catch (PostgresException) { continue; }
                int n = described[0].Count;
                if (described.Any(d => d.Count != n)) continue;
                string[] targets = new string[n];
                for (int i = 0; i < n; i++)
                {
                    bool str = described.Any(d => d[i][1] == "text");
                    string best = null;
                    foreach (List<string[]> d in described)
                    {
                        string bare = d[i][1].Split('(')[0].Trim();
                        if (Array.IndexOf(NumberOrder, bare) >= 0 && (best == null || Array.IndexOf(NumberOrder, bare) > Array.IndexOf(NumberOrder, best.Split('(')[0].Trim())))
                            best = bare == "numeric" ? d[i][1] : bare;
                    }
                    if (str && best != null) { targets[i] = best; any = true; }
                }
                string[] names = described[0].Select(d => d[0]).ToArray();
                foreach (QueryExpression q in leaves) { t.LeafCasts[q] = targets; t.LeafNames[q] = names; }
            }
            return any;
        }

        private sealed class UnionCollector : TSqlFragmentVisitor
        {
            public readonly List<BinaryQueryExpression> Unions = new List<BinaryQueryExpression>();
            public override void ExplicitVisit(BinaryQueryExpression node)
            {
                Unions.Add(node);   // the outermost set operation of a chain; its leaves are handled together
            }
        }

        /// <summary>SELECT @a = x, @b = y FROM ...: the variables take the values of the last row.</summary>
        private void AssignSelect(Translator t, QuerySpecification s)
        {
            List<Variable> targets = new List<Variable>();
            List<string> cols = new List<string>();
            foreach (SelectSetVariable e in s.SelectElements)
            {
                Variable v;
                string name = e.Variable.Name.ToLowerInvariant();
                if (!variables.TryGetValue(name, out v)) throw new EngineException(137, "Must declare the scalar variable \"" + e.Variable.Name + "\".");
                string expr = t.Emit(e.Expression);
                string op = Translator.CompoundOperator(e.AssignmentKind);
                if (op != null) expr = VariableText(name) + " " + op + " (" + expr + ")";
                targets.Add(v);
                cols.Add("CAST((" + expr + ") AS " + v.PgType + ")");
            }
            StringBuilder sb = new StringBuilder("SELECT " + string.Join(", ", cols));
            sb.Append(t.Tail(s));
            string sql = sb.ToString();
            object[] row = Atomic(false, () => FirstRow(NewCommand(sql)));
            if (row != null)
                for (int i = 0; i < targets.Count; i++) targets[i].Value = row[i];
        }

        private void SelectInto(SelectStatement st, List<StatementResult> results)
        {
            Translator t = NewTranslator(st);
            SchemaObjectName into = st.Into;
            string table = Translator.TableName(into);
            string kind = Translator.IsTemp(into) ? "TEMP " : Translator.IsGlobalTemp(into) ? "UNLOGGED " : "";
 List<string> commands = new List<string> { null };
            commands.Add("COMMENT ON TABLE " + table + " IS " + Translator.Literal(into.BaseIdentifier.Value));
            QuerySpecification first = Translator.FirstSpec(st.QueryExpression);
            List<string> names = first == null ? new List<string>() : first.SelectElements.Select(Translator.OutputName).ToList();
            Dictionary<string, string> aliases = Translator.AliasNames(st);
            long count = WithUnionFix(st, t, () => Atomic(true, () =>
            {
                string query;
                inlineVariables = true;
                try { query = t.Query(st.QueryExpression); }
                finally { inlineVariables = false; }
                commands[0] = "CREATE " + kind + "TABLE " + table + " AS " + query;
                foreach (string c in commands) NonQuery(c);
                // the columns take SQL Server's names (those of * too: declared names of the source columns)
                ReadOnlyCollection<NpgsqlDbColumn> schema;
                using (NpgsqlCommand c = new NpgsqlCommand("SELECT * FROM (" + query + ") AS \"tsql_d\" WHERE false", conn))
                using (NpgsqlDataReader r = c.ExecuteReader()) schema = r.GetColumnSchema();
                LoadRelations(schema);
                string[] declared = AssignNames(schema, names, aliases);
                for (int i = 0; i < schema.Count; i++)
                    if (declared[i] != "") NonQuery("COMMENT ON COLUMN " + table + "." + Translator.Q(schema[i].ColumnName) + " IS " + Translator.Literal(declared[i]));
                return Convert.ToInt64(ScalarText("SELECT count(*) FROM " + table));
            }));
            if (Translator.IsGlobalTemp(into)) globalTemps.Add(table);
            engine.SchemaChanged();
            relations.Clear();
            results.Add(new StatementResult { RecordsAffected = noCount ? -1 : count });
        }

        private void Dml(string sql, List<StatementResult> results)
        {
            long n = Atomic(false, () => { using (NpgsqlCommand c = NewCommand(sql)) return (long)c.ExecuteNonQuery(); });
            results.Add(new StatementResult { RecordsAffected = noCount ? -1 : n });
        }

        private long NonQuery(string sql)
        {
            if (trace) Console.Error.WriteLine("pg> " + sql);
            using (NpgsqlCommand c = new NpgsqlCommand(sql, conn)) return c.ExecuteNonQuery();
        }

        private void Use(string db)
        {
            if (!engine.Prepare(db, false)) throw new EngineException(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            if (inTransaction) throw new EngineException(226, "USE statement not allowed within multi-statement transaction.");
            if (string.Equals(db, database, StringComparison.OrdinalIgnoreCase)) return;
            conn.Dispose();
            database = db;
            Connect();
        }

        // ---------------------------------------------------------------- bulk load support

        public List<ColumnInfo> DescribeTable(string table)
        {
            string name = Values.TableFromText(table);
            StatementResult r = Atomic(false, () => Query(new NpgsqlCommand("SELECT * FROM " + name + " WHERE false", conn), new List<string> { null }));
            return r.Columns;
        }

        public long BulkInsert(string table, IList<string> columns, IList<object[]> rows)
        {
            string name = Values.TableFromText(table);
            // the columns of the table: PostgreSQL name, base type, identity (SqlBulkCopy leaves identity values to the server)
            Dictionary<string, string[]> cols = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            using (NpgsqlCommand c = new NpgsqlCommand(
                "SELECT a.attname::text, format_type(coalesce(nullif(t.typbasetype, 0), a.atttypid), NULL), a.attidentity::text FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid " +
                "WHERE a.attrelid = " + Translator.Literal(name) + "::regclass AND a.attnum > 0 AND NOT a.attisdropped", conn))
            using (NpgsqlDataReader r = c.ExecuteReader())
                while (r.Read()) cols[r.GetString(0)] = new[] { r.GetString(0), r.GetString(1), r.GetString(2) };
            List<int> use = new List<int>();
            List<string> names = new List<string>();
            for (int i = 0; i < columns.Count; i++)
            {
                string col = Values.Unbracket(columns[i]).ToLowerInvariant();
                string[] info;
                if (!cols.TryGetValue(col, out info)) throw new EngineException(207, "Invalid column name '" + columns[i] + "'.");
                // Identity columns are always left out of the copy, so their values in the rows
                // are dropped. SQL Server keeps them when SqlBulkCopy is given the KeepIdentity
                // option.
                if (info[2] != "") continue;
                use.Add(i);
                names.Add(info[0]);
            }
            return Atomic(true, () =>
            {
                // SqlBulkCopy without FireTriggers and CheckConstraints: SQL Server fires no triggers and checks no foreign keys
                Command("SET LOCAL session_replication_role = replica");
                long inserted;
                string copy = "COPY " + name + " (" + string.Join(", ", names.Select(Translator.Q)) + ") FROM STDIN (FORMAT BINARY)";
                using (NpgsqlBinaryImporter w = conn.BeginBinaryImport(copy))
                {
                    foreach (object[] row in rows)
                    {
                        w.StartRow();
                        for (int k = 0; k < use.Count; k++)
                        {
                            object v = row[use[k]];
                            string type = cols[names[k]][1];
                            if (v == null || v is DBNull) w.WriteNull();
                            else w.Write(Values.Coerce(v, type), type);
                        }
                    }
                    inserted = (long)w.Complete();
                }
                Command("SET LOCAL session_replication_role = origin");
                return inserted;
            });
        }

        private static object Coerce(object value, string pgType)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            return Values.Coerce(value, Values.BaseType(pgType));
        }
    }
}
