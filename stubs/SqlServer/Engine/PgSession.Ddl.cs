// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): table, view and trigger definitions.
// CREATE TABLE (IDENTITY, defaults, keys, CLUSTERED/WITH/ON [PRIMARY] dropped), every ALTER TABLE form,
// DROP/TRUNCATE, CREATE/ALTER/DROP VIEW, sp_rename, and CREATE TRIGGER (inserted/deleted become transition
// tables of a plpgsql trigger). Declared names go into comments; named DEFAULT constraints into
// tsql_meta.defaults. Where SQL Server allows a change below a view and PostgreSQL does not (a column type,
// a dropped object), the dependent views are taken down and made again.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace SqlServerStandIn.Engine
{
    internal sealed partial class PgSession
    {
        /// <summary>Runs a definition statement; false when st is not one.</summary>
        private bool Ddl(TSqlStatement st)
        {
            if (st is CreateTableStatement) { CreateTable((CreateTableStatement)st); return true; }
            if (st is AlterTableAddTableElementStatement) { AlterAdd((AlterTableAddTableElementStatement)st); return true; }
            if (st is AlterTableAlterColumnStatement) { AlterColumn((AlterTableAlterColumnStatement)st); return true; }
            if (st is AlterTableDropTableElementStatement) { AlterDrop((AlterTableDropTableElementStatement)st); return true; }
            // Unlike SQL Server, where NOCHECK CONSTRAINT switches a foreign key or CHECK
            // constraint off until CHECK CONSTRAINT turns it on again, the statement is accepted
            // and changes nothing, so the constraint keeps being enforced.
            if (st is AlterTableConstraintModificationStatement) return true;    // CHECK/NOCHECK CONSTRAINT: nothing to do
            if (st is DropTableStatement) { Drop((DropObjectsStatement)st, "TABLE"); return true; }
            if (st is DropViewStatement) { Drop((DropObjectsStatement)st, "VIEW"); return true; }
            if (st is DropTriggerStatement) { DropTrigger((DropTriggerStatement)st); return true; }
            if (st is CreateViewStatement || st is AlterViewStatement || st is CreateOrAlterViewStatement) { View((ViewStatementBody)st); return true; }
            if (st is CreateTriggerStatement) { CreateTrigger((CreateTriggerStatement)st); return true; }
            if (st is TruncateTableStatement)
            {
                // T-SQL's TRUNCATE reseeds the identity column
                string sql = "TRUNCATE TABLE " + Translator.TableName(((TruncateTableStatement)st).TableName) + " RESTART IDENTITY";
                Atomic(false, () => NonQuery(sql));
                return true;
            }
            if (st is ExecuteStatement) { Execute((ExecuteStatement)st); return true; }
            if (st is CreateIndexStatement) { CreateIndex((CreateIndexStatement)st); return true; }
            if (st is DropIndexStatement) { DropIndex((DropIndexStatement)st); return true; }
            return false;
        }

        /// <summary>
        /// Only the key columns, their order and UNIQUE are carried over. INCLUDE columns, a WHERE
        /// filter and CLUSTERED or WITH options are left out, so a filtered unique index checks
        /// every row here. The name must also be free among all relations of the PostgreSQL schema,
        /// whereas SQL Server only needs it to be unique on its table, so the same index name on
        /// two tables fails here.
        /// </summary>
        private void CreateIndex(CreateIndexStatement st)
        {
            string table = Translator.TableName(st.OnName);
            string cols = string.Join(", ", st.Columns.Select(c => Translator.Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value)
                + (c.SortOrder == SortOrder.Descending ? " DESC" : "")));
            RunAll(new List<string> { "CREATE " + (st.Unique ? "UNIQUE " : "") + "INDEX " + Translator.Q(st.Name.Value) + " ON " + table + " (" + cols + ")" });
        }

        /// <summary>DROP INDEX name ON table (index names belong to their table in SQL Server).</summary>
        private void DropIndex(DropIndexStatement st)
        {
            foreach (DropIndexClauseBase b in st.DropIndexClauses)
            {
                string index, table;
                DropIndexClause c = b as DropIndexClause;
                if (c != null) { index = c.Index.Value; table = Translator.TableName(c.Object); }
                else
                {
                    ChildObjectName n = ((BackwardsCompatibleDropIndexClause)b).Index;
                    index = n.ChildIdentifier != null ? n.ChildIdentifier.Value : n.BaseIdentifier.Value;
                    table = Translator.TableName(null, null, n.ChildIdentifier != null ? n.BaseIdentifier.Value : n.SchemaIdentifier.Value);
                }
                string pgIndex = ScalarText("SELECT i.indexrelid::regclass::text FROM pg_index i JOIN pg_class c ON c.oid = i.indexrelid WHERE i.indrelid = to_regclass("
                    + Translator.Literal(table) + ") AND c.relname = " + Translator.Literal(index.ToLowerInvariant()));
                if (pgIndex == null)
                {
                    if (st.IsIfExists) continue;
                    throw new EngineException(3701, "Cannot drop the index '" + table.Trim('"') + "." + index + "', because it does not exist or you do not have permission.");
                }
                RunAll(new List<string> { "DROP INDEX " + pgIndex });
            }
        }

        private static string RegClass(string table)
        {
            return Translator.Literal(table) + "::regclass";
        }

        private static string CommentColumn(string table, string name)
        {
            return "COMMENT ON COLUMN " + table + "." + Translator.Q(name) + " IS " + Translator.Literal(name);
        }

        private static string RegisterDefault(string table, string column, string name)
        {
            return "INSERT INTO tsql_meta.defaults SELECT a.attrelid, a.attnum, " + Translator.Literal(name) + " FROM pg_attribute a WHERE a.attrelid = "
                + RegClass(table) + " AND a.attname = " + Translator.Literal(column.ToLowerInvariant());
        }

        private void RunAll(List<string> commands)
        {
            Atomic(commands.Count > 1, () => { foreach (string c in commands) NonQuery(c); return 0; });
        }

        // ---------------------------------------------------------------- tables

        private void CreateTable(CreateTableStatement st)
        {
            if (st.Definition == null) throw new EngineException(102, "CREATE TABLE without columns is not supported.");
            Translator t = NewTranslator(st);
            SchemaObjectName son = st.SchemaObjectName;
            string table = Translator.TableName(son);
            string kind = Translator.IsTemp(son) ? "TEMP " : Translator.IsGlobalTemp(son) ? "UNLOGGED " : "";
            List<string> defs = new List<string>();
            List<string> after = new List<string>();
            after.Add("COMMENT ON TABLE " + table + " IS " + Translator.Literal(son.BaseIdentifier.Value));
            foreach (ColumnDefinition c in st.Definition.ColumnDefinitions)
            {
                Translator.ColumnText ct = t.Column(c);
                defs.Add(ct.Definition);
                after.Add(CommentColumn(table, ct.Name));
                if (ct.DefaultName != null) after.Add(RegisterDefault(table, ct.Name, ct.DefaultName));
            }
            foreach (ConstraintDefinition k in st.Definition.TableConstraints)
            {
                DefaultConstraintDefinition d = k as DefaultConstraintDefinition;
                if (d != null) throw new EngineException(102, "Incorrect syntax near 'FOR'.");
                defs.Add(t.Constraint(k, false));
            }
            List<string> commands = new List<string> { "CREATE " + kind + "TABLE " + table + " (" + string.Join(", ", defs) + ")" };
            commands.AddRange(after);
            RunAll(commands);
            if (Translator.IsGlobalTemp(son)) globalTemps.Add(table);
        }

        private void AlterAdd(AlterTableAddTableElementStatement st)
        {
            Translator t = NewTranslator(st);
            string table = Translator.TableName(st.SchemaObjectName);
            bool noCheck = st.ExistingRowsCheckEnforcement == ConstraintEnforcement.NoCheck;
            List<string> parts = new List<string>();
            List<string> after = new List<string>();
            foreach (ColumnDefinition c in st.Definition.ColumnDefinitions)
            {
                Translator.ColumnText ct = t.Column(c);
                parts.Add("ADD COLUMN " + ct.Definition);
                after.Add(CommentColumn(table, ct.Name));
                if (ct.DefaultName != null) after.Add(RegisterDefault(table, ct.Name, ct.DefaultName));
            }
            foreach (ConstraintDefinition k in st.Definition.TableConstraints)
            {
                DefaultConstraintDefinition d = k as DefaultConstraintDefinition;
                if (d != null)
                {
                    string col = d.Column.Value;
                    after.Add("ALTER TABLE " + table + " ALTER COLUMN " + Translator.Q(col) + " SET DEFAULT " + t.Emit(d.Expression));
                    if (d.ConstraintIdentifier != null)
                    {
                        // Only this table's named defaults are searched. SQL Server wants a
                        // constraint name to be unique in the schema, so here the same default
                        // name is accepted on a second table.
                        if (DefaultConstraint(table, d.ConstraintIdentifier.Value) != null)
                            throw new EngineException(2714, "There is already an object named '" + d.ConstraintIdentifier.Value + "' in the database.");
                        after.Add(RegisterDefault(table, col, d.ConstraintIdentifier.Value));
                    }
                    continue;
                }
                string text = "ADD " + t.Constraint(k, false);
                if (noCheck && (k is ForeignKeyConstraintDefinition || k is CheckConstraintDefinition)) text += " NOT VALID";
                parts.Add(text);
            }
            List<string> commands = new List<string>();
            if (parts.Count > 0) commands.Add("ALTER TABLE " + table + " " + string.Join(", ", parts));
            commands.AddRange(after);
            RunAll(commands);
        }

        /// <summary>The column of a named DEFAULT constraint of a table, or null.</summary>
        private string DefaultConstraint(string table, string name)
        {
            using (NpgsqlCommand c = new NpgsqlCommand("SELECT a.attname::text FROM tsql_meta.defaults d JOIN pg_attribute a ON a.attrelid = d.relid AND a.attnum = d.attnum " +
                "WHERE d.relid = " + RegClass(table) + " AND lower(d.name) = lower($1)", conn))
            {
                c.Parameters.Add(new NpgsqlParameter { Value = name });
                return c.ExecuteScalar() as string;
            }
        }

        /// <summary>PostgreSQL's format_type text of a type as the translator writes it.</summary>
        private static string FormatType(string pg)
        {
            string bare = pg, args = "";
            int i = pg.IndexOf('(');
            if (i >= 0) { bare = pg.Substring(0, i); args = pg.Substring(i); }
            switch (bare)
            {
                case "int8": return "bigint";
                case "int4": return "integer";
                case "int2": return "smallint";
                case "public.tinyint": return "tinyint";
                case "public.tsql_bit": return "tsql_bit";
                case "varchar": return "character varying" + args;
                case "bpchar": return "character" + args;
                case "float8": return "double precision";
                case "float4": return "real";
                case "timestamp": return "timestamp without time zone";
                case "time": return "time without time zone";
                default: return pg;
            }
        }

        private void AlterColumn(AlterTableAlterColumnStatement st)
        {
            string table = Translator.TableName(st.SchemaObjectName);
            string col = st.ColumnIdentifier.Value;
            if (st.DataType == null) return;    // ADD/DROP ROWGUIDCOL, PERSISTED ...: nothing to do here
            string type = Translator.PgType(st.DataType, false);
            string current = null;
            bool inKey = false;
            using (NpgsqlCommand c = new NpgsqlCommand(
                "SELECT format_type(a.atttypid, a.atttypmod), EXISTS (SELECT 1 FROM pg_constraint k WHERE k.conrelid = a.attrelid AND k.contype = 'p' AND a.attnum = ANY (k.conkey)) " +
                "FROM pg_attribute a WHERE a.attrelid = " + RegClass(table) + " AND a.attname = $1 AND NOT a.attisdropped", conn))
            {
                c.Parameters.Add(new NpgsqlParameter { Value = col.ToLowerInvariant() });
                using (NpgsqlDataReader r = c.ExecuteReader())
                    if (r.Read()) { current = r.GetString(0); inKey = r.GetBoolean(1); }
            }
            if (current == null)
                throw new EngineException(4924, "ALTER TABLE ALTER COLUMN failed because column '" + col + "' does not exist in table '" + st.SchemaObjectName.BaseIdentifier.Value + "'.");
            string q = Translator.Q(col);
            string nullPart = null;
            if (st.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NotNull) nullPart = "ALTER COLUMN " + q + " SET NOT NULL";
            else if (st.AlterTableAlterColumnOption == AlterTableAlterColumnOption.Null || !inKey) nullPart = "ALTER COLUMN " + q + " DROP NOT NULL";
            bool changeType = current != FormatType(type);
            Atomic(true, () =>
            {
                if (changeType)
                {
                    List<SavedView> views = DependentViews(table);
                    DropViews(views);
                    NonQuery("ALTER TABLE " + table + " ALTER COLUMN " + q + " TYPE " + type + Translator.Collate(type) + " USING " + q + "::" + type);
                    RestoreViews(views);
                }
                if (nullPart != null) NonQuery("ALTER TABLE " + table + " " + nullPart);
                return 0;
            });
        }

        private void AlterDrop(AlterTableDropTableElementStatement st)
        {
            string table = Translator.TableName(st.SchemaObjectName);
            Atomic(true, () =>
            {
                foreach (AlterTableDropTableElement e in st.AlterTableDropTableElements)
                {
                    string name = e.Name.Value;
                    if (e.TableElementType == TableElementType.Column)
                    {
                        // SQL Server refuses DROP COLUMN while a DEFAULT constraint or an index
                        // uses the column. Here the tsql_meta.defaults entry is deleted first, and
                        // PostgreSQL drops the default and the table's own indexes on the column
                        // along with it.
                        NonQuery("DELETE FROM tsql_meta.defaults WHERE relid = " + RegClass(table) + " AND attnum = (SELECT attnum FROM pg_attribute WHERE attrelid = "
                            + RegClass(table) + " AND attname = " + Translator.Literal(name.ToLowerInvariant()) + ")");
                        string sql = "ALTER TABLE " + table + " DROP COLUMN " + (e.IsIfExists ? "IF EXISTS " : "") + Translator.Q(name);
                        List<SavedView> views = DependentViews(table);
                        DropViews(views);
                        NonQuery(sql);
                        RestoreViews(views);
                    }
                    else if (e.TableElementType == TableElementType.Constraint || e.TableElementType == TableElementType.NotSpecified)
                    {
                        string col = DefaultConstraint(table, name);
                        if (col != null)
                        {
                            NonQuery("ALTER TABLE " + table + " ALTER COLUMN " + Translator.Q(col) + " DROP DEFAULT");
                            NonQuery("DELETE FROM tsql_meta.defaults WHERE relid = " + RegClass(table) + " AND lower(name) = " + Translator.Literal(name.ToLowerInvariant()));
                        }
                        else NonQuery("ALTER TABLE " + table + " DROP CONSTRAINT " + (e.IsIfExists ? "IF EXISTS " : "") + Translator.Q(name));
                    }
                    else throw new EngineException(102, "ALTER TABLE DROP " + e.TableElementType + " is not supported.");
                }
                return 0;
            });
        }

        private void Drop(DropObjectsStatement st, string kind)
        {
            EngineException firstError = null;
            foreach (SchemaObjectName son in st.Objects)
            {
                string name = Translator.TableName(son);
                try
                {
                    Atomic(true, () =>
                    {
                        if (st.IsIfExists && ScalarText("SELECT to_regclass(" + Translator.Literal(name) + ")::text") == null) return 0;
                        if (kind == "TABLE" && !Translator.IsTemp(son))
                            NonQuery("DELETE FROM tsql_meta.defaults WHERE relid = " + RegClass(name));
                        List<SavedView> views = DependentViews(name);
                        DropViews(views);
                        NonQuery("DROP " + kind + " " + name);
                        RestoreViews(views);
                        return 0;
                    });
                    globalTemps.Remove(name);
                }
                catch (PostgresException e)
                {
                    if (firstError == null)
                    {
                        EngineError err = Errors.FromPostgres(e);
                        if (err.Number == 208)
                            err.Message = "Cannot drop the " + kind.ToLowerInvariant() + " '" + son.BaseIdentifier.Value + "', because it does not exist or you do not have permission.";
                        firstError = new EngineException(err.Number == 208 ? (kind == "TABLE" ? 3701 : 3701) : err.Number, err.Message);
                    }
                }
            }
            if (firstError != null) throw firstError;
        }

        private void DropTrigger(DropTriggerStatement st)
        {
            foreach (SchemaObjectName son in st.Objects)
            {
                string trg = son.BaseIdentifier.Value.ToLowerInvariant();
                string rel = ScalarText("SELECT tgrelid::regclass::text FROM pg_trigger WHERE tgname = " + Translator.Literal(trg) + " AND NOT tgisinternal LIMIT 1");
                if (rel == null)
                {
                    if (st.IsIfExists) continue;
                    throw new EngineException(3701, "Cannot drop the trigger '" + son.BaseIdentifier.Value + "', because it does not exist or you do not have permission.");
                }
                RunAll(new List<string> { "DROP TRIGGER " + Translator.Q(trg) + " ON " + rel });
            }
        }

        private string ScalarText(string sql)
        {
            using (NpgsqlCommand c = new NpgsqlCommand(sql, conn))
            {
                object v = c.ExecuteScalar();
                return v == null || v is DBNull ? null : v.ToString();
            }
        }

        // ---------------------------------------------------------------- views

        private sealed class SavedView
        {
            public string Name;
            public string Definition;
            public string Comment;
            public List<string[]> Columns = new List<string[]>();
        }

        /// <summary>The views that depend (directly or through other views) on a table or view, oldest first.</summary>
        private List<SavedView> DependentViews(string relation)
        {
            List<SavedView> list = new List<SavedView>();
            string sql =
                "WITH RECURSIVE deps(oid) AS (" +
                " SELECT DISTINCT r.ev_class FROM pg_depend d JOIN pg_rewrite r ON r.oid = d.objid" +
                "  WHERE d.classid = 'pg_rewrite'::regclass AND d.refobjid = to_regclass(" + Translator.Literal(relation) + ") AND r.ev_class <> d.refobjid" +
                " UNION SELECT r.ev_class FROM deps JOIN pg_depend d ON d.refobjid = deps.oid JOIN pg_rewrite r ON r.oid = d.objid" +
                "  WHERE d.classid = 'pg_rewrite'::regclass AND r.ev_class <> deps.oid)" +
                " SELECT c.oid::int8, c.oid::regclass::text, pg_get_viewdef(c.oid), obj_description(c.oid, 'pg_class') FROM deps JOIN pg_class c ON c.oid = deps.oid WHERE c.relkind = 'v' ORDER BY 1";
            List<long> oids = new List<long>();
            using (NpgsqlCommand c = new NpgsqlCommand(sql, conn))
            using (NpgsqlDataReader r = c.ExecuteReader())
                while (r.Read())
                {
                    oids.Add(r.GetInt64(0));
                    list.Add(new SavedView { Name = r.GetString(1), Definition = r.GetString(2), Comment = r.IsDBNull(3) ? null : r.GetString(3) });
                }
            for (int i = 0; i < list.Count; i++)
                using (NpgsqlCommand c = new NpgsqlCommand("SELECT attname::text, col_description(attrelid, attnum) FROM pg_attribute WHERE attrelid = " + oids[i] + " AND attnum > 0", conn))
                using (NpgsqlDataReader r = c.ExecuteReader())
                    while (r.Read())
                        if (!r.IsDBNull(1)) list[i].Columns.Add(new[] { r.GetString(0), r.GetString(1) });
            return list;
        }

        private void DropViews(List<SavedView> views)
        {
            for (int i = views.Count - 1; i >= 0; i--) NonQuery("DROP VIEW IF EXISTS " + views[i].Name + " CASCADE");
        }

        /// <summary>Makes the saved views again; one that no longer fits its tables is left out (SQL Server would keep it broken).</summary>
        private void RestoreViews(List<SavedView> views)
        {
            foreach (SavedView v in views)
            {
                NonQuery("SAVEPOINT tsql_view");
                try
                {
                    NonQuery("CREATE VIEW " + v.Name + " AS " + v.Definition);
                    if (v.Comment != null) NonQuery("COMMENT ON VIEW " + v.Name + " IS " + Translator.Literal(v.Comment));
                    foreach (string[] c in v.Columns)
                        NonQuery("COMMENT ON COLUMN " + v.Name + "." + Translator.Q(c[0]) + " IS " + Translator.Literal(c[1]));
                    NonQuery("RELEASE SAVEPOINT tsql_view");
                }
                catch (PostgresException e)
                {
                    NonQuery("ROLLBACK TO SAVEPOINT tsql_view");
                    NonQuery("RELEASE SAVEPOINT tsql_view");
                    Console.Error.WriteLine("view " + v.Name + " could not be made again: " + e.MessageText);
                }
            }
        }

        private void View(ViewStatementBody st)
        {
            Translator t = NewTranslator(st);
            SchemaObjectName son = st.SchemaObjectName;
            string name = Translator.TableName(son);
            List<string> names;
            if (st.Columns.Count > 0) names = st.Columns.Select(c => c.Value).ToList();
            else
            {
                QuerySpecification first = Translator.FirstSpec(st.SelectStatement.QueryExpression);
                names = first == null ? new List<string>() : first.SelectElements.Select(Translator.OutputName).Where(n => !string.IsNullOrEmpty(n)).ToList();
            }
            string cols = st.Columns.Count > 0 ? " (" + string.Join(", ", st.Columns.Select(c => Translator.Q(c.Value))) + ")" : "";
            List<string> comments = new List<string> { "COMMENT ON VIEW " + name + " IS " + Translator.Literal(son.BaseIdentifier.Value) };
            HashSet<string> seen = new HashSet<string>();
            foreach (string n in names)
                if (seen.Add(n.ToLowerInvariant())) comments.Add(CommentColumn(name, n));
            bool alter = st is AlterViewStatement;
            bool exists = ScalarText("SELECT to_regclass(" + Translator.Literal(name) + ")::text") != null;
            if (alter && !exists) throw new EngineException(208, "Invalid object name '" + son.BaseIdentifier.Value + "'.");
            if (st is CreateViewStatement && exists) throw new EngineException(2714, "There is already an object named '" + son.BaseIdentifier.Value + "' in the database.");
            WithUnionFix(st, t, () => Atomic(true, () =>
            {
                string query = t.Query(st.SelectStatement.QueryExpression);
                if (!exists) NonQuery("CREATE VIEW " + name + cols + " AS " + query);
                else
                {
                    // ALTER VIEW is done as DROP and CREATE, so privileges granted on this view
                    // and on the dependent views made again are not kept. SQL Server's ALTER VIEW
                    // keeps them.
                    List<SavedView> views = DependentViews(name);
                    DropViews(views);
                    NonQuery("DROP VIEW " + name);
                    NonQuery("CREATE VIEW " + name + cols + " AS " + query);
                    RestoreViews(views);
                }
                foreach (string c in comments) NonQuery(c);
                NonQuery(InheritColumnNames(name));
                return 0;
            }));
        }

        /// <summary>Columns of a view without a declared name (those of t.*) take the declared name of the table column of the same name.</summary>
        private static string InheritColumnNames(string view)
        {
            return "DO $$ DECLARE r record; BEGIN FOR r IN SELECT a.attname, (SELECT col_description(d.refobjid, d.refobjsubid) FROM pg_depend d JOIN pg_rewrite w ON w.oid = d.objid " +
                "JOIN pg_attribute x ON x.attrelid = d.refobjid AND x.attnum = d.refobjsubid WHERE w.ev_class = a.attrelid AND d.refobjsubid > 0 AND x.attname = a.attname " +
                "AND col_description(d.refobjid, d.refobjsubid) IS NOT NULL LIMIT 1) AS decl FROM pg_attribute a WHERE a.attrelid = " + RegClass(view) +
                " AND a.attnum > 0 AND col_description(a.attrelid, a.attnum) IS NULL LOOP IF r.decl IS NOT NULL THEN EXECUTE format('COMMENT ON COLUMN %s.%I IS %L', " +
                Translator.Literal(view) + ", r.attname, r.decl); END IF; END LOOP; END $$";
        }

        // ---------------------------------------------------------------- sp_rename

        private void Execute(ExecuteStatement st)
        {
            ExecutableProcedureReference proc = st.ExecuteSpecification.ExecutableEntity as ExecutableProcedureReference;
            if (proc == null || proc.ProcedureReference.ProcedureReference == null)
                throw new EngineException(2812, "Could not find stored procedure.");
            string name = proc.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
            // Only sp_rename runs. Any other procedure name, system procedures included, gives
            // error 2812 here.
            if (!string.Equals(name, "sp_rename", StringComparison.OrdinalIgnoreCase))
                throw new EngineException(2812, "Could not find stored procedure '" + name + "'.");
            List<string> args = new List<string>();
            // Arguments are taken by position, and parameter names such as @newname = are not
            // read. Named arguments given out of order therefore land in the wrong place, whereas
            // SQL Server would match them by name.
            foreach (ExecuteParameter p in proc.Parameters)
            {
                if (p.ParameterValue is StringLiteral) args.Add(((StringLiteral)p.ParameterValue).Value);
                else if (p.ParameterValue is VariableReference)
                {
                    Variable v;
                    if (!variables.TryGetValue(((VariableReference)p.ParameterValue).Name.ToLowerInvariant(), out v)) throw new EngineException(137, "Must declare the scalar variable.");
                    args.Add(Convert.ToString(v.Value));
                }
                else args.Add(p.ParameterValue.ToString());
            }
            if (args.Count < 2) throw new EngineException(201, "Procedure or function 'sp_rename' expects parameter '@newname', which was not supplied.");
            string newName = Values.Unbracket(args[1]);
            string type = args.Count > 2 ? args[2].Trim().ToUpperInvariant() : "";
            List<string> commands = new List<string>();
            // Of the @objtype values, only COLUMN is told apart. SQL Server also renames
            // databases, indexes and user types through sp_rename. Here, though, any other name is
            // renamed only if it is a table or view, or else a constraint in the public schema,
            // with error 15248 when none matches.
            if (type == "COLUMN")
            {
                List<string> parts = Values.NameParts(args[0]);
                string col = parts[parts.Count - 1];
                string table = Values.TableFromText(string.Join(".", parts.Take(parts.Count - 1).Select(x => "[" + x + "]")));
                commands.Add("ALTER TABLE " + table + " RENAME COLUMN " + Translator.Q(col) + " TO " + Translator.Q(newName));
                commands.Add(CommentColumn(table, newName));
            }
            else
            {
                string rel = Values.TableFromText(args[0]);
                string kind = ScalarText("SELECT relkind::text FROM pg_class WHERE oid = to_regclass(" + Translator.Literal(rel) + ")");
                if (kind == "r" || kind == "p" || kind == "v")
                {
                    string word = kind == "v" ? "VIEW" : "TABLE";
                    commands.Add("ALTER " + word + " " + rel + " RENAME TO " + Translator.Q(newName));
                    commands.Add("COMMENT ON " + word + " " + Translator.Q(newName) + " IS " + Translator.Literal(newName));
                }
                else
                {
                    string obj = Values.NameParts(args[0]).Last().ToLowerInvariant();
                    string owner = ScalarText("SELECT k.conrelid::regclass::text FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid WHERE k.conname = "
                        + Translator.Literal(obj) + " AND c.relnamespace = 'public'::regnamespace LIMIT 1");
                    if (owner == null)
                        throw new EngineException(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (" + type + ") is wrong.");
                    commands.Add("ALTER TABLE " + owner + " RENAME CONSTRAINT " + Translator.Q(obj) + " TO " + Translator.Q(newName));
                }
            }
            RunAll(commands);
        }

        // ---------------------------------------------------------------- triggers

        private void CreateTrigger(CreateTriggerStatement st)
        {
            // SQL Server accepts INSTEAD OF triggers, mostly on views, but here they are refused
            // with error 102.
            if (st.TriggerType == TriggerType.InsteadOf) throw new EngineException(102, "INSTEAD OF triggers are not supported.");
            string name = st.Name.BaseIdentifier.Value;
            string table = Translator.TableName(st.TriggerObject.Name);
            Translator t = new Translator(st);
            t.VariableText = n => Translator.Q("v_" + n.TrimStart('@'));
            Dictionary<string, string> declared = new Dictionary<string, string>();
            StringBuilder body = new StringBuilder();
            foreach (TSqlStatement s in st.StatementList.Statements) Plpgsql(t, s, body, declared);
            string function = "tsql_trigger_" + name.ToLowerInvariant();
            StringBuilder f = new StringBuilder("CREATE FUNCTION " + Translator.Q(function) + "() RETURNS trigger LANGUAGE plpgsql AS $tsql$\nDECLARE\n");
            foreach (KeyValuePair<string, string> v in declared) f.Append("  ").Append(Translator.Q("v_" + v.Key.TrimStart('@'))).Append(" ").Append(v.Value).Append(";\n");
            f.Append("BEGIN\n").Append(body).Append("  RETURN NULL;\nEND\n$tsql$");
            List<string> commands = new List<string> { f.ToString() };
            List<TriggerActionType> actions = st.TriggerActions.Select(a => a.TriggerActionType).ToList();
            // Each event becomes its own PostgreSQL trigger, because PostgreSQL allows transition
            // tables only on a trigger with one event. All of them call the one function. The
            // first keeps the declared name and the others get _insert, _update or _delete added,
            // so FOR INSERT, UPDATE named T gives T and T_update, where SQL Server has one
            // trigger.
            for (int i = 0; i < actions.Count; i++)
            {
                string ev = actions[i] == TriggerActionType.Insert ? "INSERT" : actions[i] == TriggerActionType.Update ? "UPDATE" : "DELETE";
                string refs = actions[i] == TriggerActionType.Insert ? "REFERENCING NEW TABLE AS inserted"
                    : actions[i] == TriggerActionType.Delete ? "REFERENCING OLD TABLE AS deleted" : "REFERENCING NEW TABLE AS inserted OLD TABLE AS deleted";
                string trg = i == 0 ? name : name + "_" + ev.ToLowerInvariant();
                commands.Add("CREATE TRIGGER " + Translator.Q(trg) + " AFTER " + ev + " ON " + table + " " + refs + " FOR EACH STATEMENT EXECUTE FUNCTION " + Translator.Q(function) + "()");
            }
            RunAll(commands);
        }

        /// <summary>One T-SQL statement of a trigger body as plpgsql.</summary>
        private void Plpgsql(Translator t, TSqlStatement s, StringBuilder sb, Dictionary<string, string> declared)
        {
            // SET options such as NOCOUNT are skipped. So is PRINT, whose message SQL Server would
            // send to the client, so it is lost here.
            if (s is PredicateSetStatement || s is PrintStatement) return;
            if (s is DeclareVariableStatement)
            {
                foreach (DeclareVariableElement d in ((DeclareVariableStatement)s).Declarations)
                {
                    declared[d.VariableName.Value.ToLowerInvariant()] = Translator.PgType(d.DataType, false);
                    if (d.Value != null) sb.Append("  ").Append(t.VariableText(d.VariableName.Value.ToLowerInvariant())).Append(" := (").Append(t.Emit(d.Value)).Append(");\n");
                }
                return;
            }
            if (s is SetVariableStatement)
            {
                SetVariableStatement v = (SetVariableStatement)s;
                string target = t.VariableText(v.Variable.Name.ToLowerInvariant());
                string op = Translator.CompoundOperator(v.AssignmentKind);
                sb.Append("  ").Append(target).Append(" := ").Append(op != null ? target + " " + op + " " : "").Append("(").Append(t.Emit(v.Expression)).Append(");\n");
                return;
            }
            if (s is IfStatement)
            {
                IfStatement i = (IfStatement)s;
                sb.Append("  IF ").Append(t.Emit(i.Predicate)).Append(" THEN\n");
                Plpgsql(t, i.ThenStatement, sb, declared);
                if (i.ElseStatement != null)
                {
                    sb.Append("  ELSE\n");
                    Plpgsql(t, i.ElseStatement, sb, declared);
                }
                sb.Append("  END IF;\n");
                return;
            }
            if (s is BeginEndBlockStatement)
            {
                foreach (TSqlStatement x in ((BeginEndBlockStatement)s).StatementList.Statements) Plpgsql(t, x, sb, declared);
                return;
            }
            if (s is ReturnStatement) { sb.Append("  RETURN NULL;\n"); return; }
            if (s is InsertStatement) { sb.Append("  ").Append(t.Insert(((InsertStatement)s).InsertSpecification)).Append(";\n"); return; }
            if (s is UpdateStatement) { sb.Append("  ").Append(t.Update(((UpdateStatement)s).UpdateSpecification)).Append(";\n"); return; }
            if (s is DeleteStatement) { sb.Append("  ").Append(t.Delete(((DeleteStatement)s).DeleteSpecification)).Append(";\n"); return; }
            if (s is SelectStatement)
            {
                QuerySpecification q = Translator.FirstSpec(((SelectStatement)s).QueryExpression);
                if (q != null && q.SelectElements.All(e => e is SelectSetVariable))
                {
                    List<SelectSetVariable> set = q.SelectElements.Cast<SelectSetVariable>().ToList();
                    sb.Append("  SELECT ").Append(string.Join(", ", set.Select(e => t.Emit(e.Expression))))
                      .Append(" INTO ").Append(string.Join(", ", set.Select(e => t.VariableText(e.Variable.Name.ToLowerInvariant()))))
                      .Append(t.Tail(q)).Append(";\n");
                    return;
                }
            }
            // Statements not handled above make CREATE TRIGGER fail with error 102, where SQL
            // Server accepts them. Examples are RAISERROR, THROW, ROLLBACK, WHILE, a cursor, EXEC,
            // or a SELECT that returns rows.
            throw new EngineException(102, "The stand-in SQL Server does not run " + s.GetType().Name + " statements in triggers.");
        }
    }
}
