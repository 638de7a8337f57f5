// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): turns T-SQL expressions, queries and
// data-modification statements (ScriptDom syntax trees) into PostgreSQL text. The text of a fragment is
// copied token by token, except for the fragments that PostgreSQL writes differently (names, TOP, T-SQL
// functions, CAST/CONVERT, string literals, variables...), which are written anew from their parts.
// Names are folded to lower case and always quoted, so [X], X and x are one name, as in SQL Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    internal sealed class Translator
    {
        private readonly IList<TSqlParserToken> tokens;
        private readonly Dictionary<int, List<TSqlFragment>> starts = new Dictionary<int, List<TSqlFragment>>();
        private readonly Dictionary<TSqlFragment, int> order = new Dictionary<TSqlFragment, int>();

        /// <summary>Text for a variable reference (@name, lower case): a parameter ($n) or a plpgsql variable.</summary>
        public Func<string, string> VariableText;
        /// <summary>'S' string, 'N' number, '?' unknown: the declared kind of a variable.</summary>
        public Func<string, char> VariableKind = n => '?';
        /// <summary>Text for @@name (lower case), or null when not supported.</summary>
        public Func<string, string> GlobalText;

        public Translator(TSqlFragment root)
        {
            tokens = root.ScriptTokenStream;
            Collector c = new Collector();
            root.Accept(c);
            for (int i = 0; i < c.Nodes.Count; i++)
            {
                TSqlFragment f = c.Nodes[i];
                if (f.FirstTokenIndex < 0 || f.LastTokenIndex < f.FirstTokenIndex || order.ContainsKey(f)) continue;
                order[f] = i;
                List<TSqlFragment> l;
                if (!starts.TryGetValue(f.FirstTokenIndex, out l)) starts[f.FirstTokenIndex] = l = new List<TSqlFragment>();
                l.Add(f);
            }
            foreach (List<TSqlFragment> l in starts.Values)
                l.Sort((a, b) => a.LastTokenIndex != b.LastTokenIndex ? b.LastTokenIndex.CompareTo(a.LastTokenIndex) : order[a].CompareTo(order[b]));
        }

        private sealed class Collector : TSqlFragmentVisitor
        {
            public readonly List<TSqlFragment> Nodes = new List<TSqlFragment>();
            public override void Visit(TSqlFragment node) { Nodes.Add(node); }
        }

        // ---------------------------------------------------------------- names

        public static string Q(string name)
        {
            return "\"" + name.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        }

        /// <summary>PostgreSQL name of a table or view: #t = temp table, ##t = shared table, sys/INFORMATION_SCHEMA = compat views.</summary>
        public static string TableName(SchemaObjectName n)
        {
            string schema = n.SchemaIdentifier != null ? n.SchemaIdentifier.Value : null;
            string db = n.DatabaseIdentifier != null ? n.DatabaseIdentifier.Value : null;
            return TableName(db, schema, n.BaseIdentifier.Value);
        }

        public static string TableName(string db, string schema, string name)
        {
            string s = schema == null ? "" : schema.ToLowerInvariant();
            string lname = name.ToLowerInvariant();
            if (name.StartsWith("##")) return "tsql_global." + Q(name);
            if (s == "sys") return "sys." + Q(name);
            if (s == "information_schema") return "tsql_information_schema." + Q(name);
            if ((s == "" || s == "dbo") && (lname == "sysobjects" || lname == "sysdatabases")) return "sys." + Q(name);
            return Q(name);
        }

        public static bool IsTemp(SchemaObjectName n) { return n.BaseIdentifier.Value.StartsWith("#") && !n.BaseIdentifier.Value.StartsWith("##"); }
        public static bool IsGlobalTemp(SchemaObjectName n) { return n.BaseIdentifier.Value.StartsWith("##"); }

        private bool setOrderBy;

        private string ColumnRef(ColumnReferenceExpression c)
        {
            if (c.ColumnType == ColumnType.Wildcard)
            {
                if (c.MultiPartIdentifier == null || c.MultiPartIdentifier.Identifiers.Count == 0) return "*";
            }
            if (c.MultiPartIdentifier == null) return "*";
            IList<Identifier> ids = c.MultiPartIdentifier.Identifiers;
            int n = ids.Count;
            string col = c.ColumnType == ColumnType.Wildcard ? "*" : Q(ids[n - 1].Value);
            int qn = c.ColumnType == ColumnType.Wildcard ? n : n - 1;   // number of qualifier parts
            if (qn <= 0 || setOrderBy) return col;
            string table = ids[qn - 1].Value;
            string schema = qn >= 2 ? ids[qn - 2].Value.ToLowerInvariant() : "";
            if (schema == "sys") return "sys." + Q(table) + "." + col;
            if (schema == "information_schema") return "tsql_information_schema." + Q(table) + "." + col;
            return Q(table) + "." + col;
        }

        /// <summary>The name SQL Server gives a result column; null for *; "" for an unnamed expression.</summary>
        public static string OutputName(SelectElement e)
        {
            SelectScalarExpression s = e as SelectScalarExpression;
            if (s == null) return null;
            if (s.ColumnName != null)
                return s.ColumnName.Identifier != null ? s.ColumnName.Identifier.Value : ((StringLiteral)s.ColumnName.ValueExpression).Value;
            ColumnReferenceExpression c = s.Expression as ColumnReferenceExpression;
            if (c != null && c.MultiPartIdentifier != null && c.ColumnType == ColumnType.Regular)
                return c.MultiPartIdentifier.Identifiers[c.MultiPartIdentifier.Identifiers.Count - 1].Value;
            return "";
        }

        /// <summary>The result-column names a statement writes (aliases, column names, derived-table column lists) by their lower case,
        /// which PostgreSQL gives back: SQL Server keeps the case they were written in.</summary>
        public static Dictionary<string, string> AliasNames(TSqlFragment root)
        {
            AliasCollector c = new AliasCollector();
            root.Accept(c);
            return c.Names;
        }

        private sealed class AliasCollector : TSqlFragmentVisitor
        {
            public readonly Dictionary<string, string> Names = new Dictionary<string, string>();
            private void Add(string n) { if (!string.IsNullOrEmpty(n) && !Names.ContainsKey(n.ToLowerInvariant())) Names[n.ToLowerInvariant()] = n; }
            public override void ExplicitVisit(SelectScalarExpression node)
            {
                if (node.ColumnName == null || node.ColumnName.Identifier != null || node.ColumnName.ValueExpression is StringLiteral) Add(OutputName(node));
                base.ExplicitVisit(node);
            }
            public override void ExplicitVisit(QueryDerivedTable node)
            {
                foreach (Identifier i in node.Columns) Add(i.Value);
                base.ExplicitVisit(node);
            }
        }

        public static QuerySpecification FirstSpec(QueryExpression q)
        {
            while (true)
            {
                if (q is QuerySpecification) return (QuerySpecification)q;
                if (q is BinaryQueryExpression) q = ((BinaryQueryExpression)q).FirstQueryExpression;
                else if (q is QueryParenthesisExpression) q = ((QueryParenthesisExpression)q).QueryExpression;
                else return null;
            }
        }

        // ---------------------------------------------------------------- types

        /// <summary>PostgreSQL type for a T-SQL type; forCast: CAST/CONVERT (varchar without length = 30).</summary>
        public static string PgType(DataTypeReference t, bool forCast)
        {
            string name = t.Name.BaseIdentifier.Value;
            List<string> args = new List<string>();
            ParameterizedDataTypeReference p = t as ParameterizedDataTypeReference;
            if (p != null)
                foreach (Literal l in p.Parameters) args.Add(l is MaxLiteral ? "max" : l.Value);
            return PgType(name, args, forCast);
        }

        public static string PgType(string name, IList<string> args, bool forCast)
        {
            string n = name.ToLowerInvariant();
            string a0 = args.Count > 0 ? args[0] : null;
            switch (n)
            {
                case "bigint": return "int8";
                case "int": case "integer": return "int4";
                case "smallint": return "int2";
                case "tinyint": return "public.tinyint";
                case "bit": return "public.tsql_bit";
                case "decimal": case "numeric": case "dec":
                    return "numeric(" + (a0 ?? "18") + "," + (args.Count > 1 ? args[1] : "0") + ")";
                case "money": return "numeric(19,4)";
                case "smallmoney": return "numeric(10,4)";
                case "float": return a0 != null && int.Parse(a0, CultureInfo.InvariantCulture) <= 24 ? "float4" : "float8";
                case "real": return "float4";
                case "char": case "nchar":
                    return "bpchar(" + (a0 ?? (forCast ? "30" : "1")) + ")";
                case "varchar": case "nvarchar": case "sysname":
                    if (n == "sysname") return "varchar(128)";
                    if (a0 == "max") return "text";
                    return "varchar(" + (a0 ?? (forCast ? "30" : "1")) + ")";
                case "text": case "ntext": case "xml": return "text";
                // datetime, datetime2 and smalldatetime all become timestamp with microsecond
                // steps here, whereas SQL Server rounds datetime to steps of 1/300 second and
                // smalldatetime to the minute.
                case "datetime": case "datetime2": case "smalldatetime": return "timestamp";
                case "date": return "date";
                case "time": return "time";
                case "uniqueidentifier": return "uuid";
                // timestamp and rowversion become a plain bytea column that nothing fills here,
                // unlike SQL Server, which writes a new row version into such a column on every
                // insert and update.
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return "bytea";
                // Any other type name, such as datetimeoffset, sql_variant or an alias type, fails
                // here with error 2715, while SQL Server accepts these.
                default: throw new EngineException(2715, "Column, parameter, or variable: Cannot find data type " + name + ".");
            }
        }

        /// <summary>The collation of a string column: case-insensitive, as SQL Server's default collation (..._CI_AS).</summary>
        public static string Collate(string pgType)
        {
            return Values.BaseType(pgType) == "text" ? " COLLATE public.tsql_ci" : "";
        }

        /// <summary>'S' string, 'N' number, '?' other, for a T-SQL type name.</summary>
        public static char Kind(string tsqlType)
        {
            string n = tsqlType.ToLowerInvariant();
            int i = n.IndexOf('(');
            if (i >= 0) n = n.Substring(0, i);
            n = n.Trim();
            switch (n)
            {
                case "char": case "nchar": case "varchar": case "nvarchar": case "text": case "ntext": case "sysname": return 'S';
                case "bigint": case "int": case "smallint": case "tinyint": case "bit": case "decimal": case "numeric":
                case "money": case "float": case "real": return 'N';
                default: return '?';
            }
        }

        private static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "reverse", "parsename", "replace", "ltrim", "rtrim", "substring", "left", "right", "str", "upper", "lower", "stuff", "char", "nchar", "space", "replicate", "concat", "db_name", "object_name" };
        private static readonly HashSet<string> NumberFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "len", "count", "abs", "ceiling", "floor", "round", "charindex", "sign", "row_number", "rank", "dense_rank", "object_id", "datalength" };

        /// <summary>A guess of the T-SQL type kind of an expression from its form alone ('S', 'N' or '?').</summary>
        public char Guess(ScalarExpression e)
        {
            if (e is StringLiteral) return 'S';
            if (e is IntegerLiteral || e is NumericLiteral || e is RealLiteral || e is MoneyLiteral) return 'N';
            if (e is ParenthesisExpression) return Guess(((ParenthesisExpression)e).Expression);
            if (e is VariableReference) return VariableKind(((VariableReference)e).Name.ToLowerInvariant());
            if (e is CastCall) return Kind(((CastCall)e).DataType.Name.BaseIdentifier.Value);
            if (e is ConvertCall) return Kind(((ConvertCall)e).DataType.Name.BaseIdentifier.Value);
            if (e is UnaryExpression) return Guess(((UnaryExpression)e).Expression);
            if (e is BinaryExpression)
            {
                BinaryExpression b = (BinaryExpression)e;
                char l = Guess(b.FirstExpression), r = Guess(b.SecondExpression);
                if (b.BinaryExpressionType == BinaryExpressionType.Add && (l == 'S' || r == 'S')) return 'S';
                if (l == 'N' || r == 'N') return 'N';
                return '?';
            }
            if (e is ScalarSubquery)
            {
                QuerySpecification s = FirstSpec(((ScalarSubquery)e).QueryExpression);
                if (s != null && s.SelectElements.Count == 1 && s.SelectElements[0] is SelectScalarExpression)
                    return Guess(((SelectScalarExpression)s.SelectElements[0]).Expression);
                return '?';
            }
            if (e is SearchedCaseExpression && ((SearchedCaseExpression)e).WhenClauses.Count > 0)
                return Guess(((SearchedCaseExpression)e).WhenClauses[0].ThenExpression);
            if (e is SimpleCaseExpression && ((SimpleCaseExpression)e).WhenClauses.Count > 0)
                return Guess(((SimpleCaseExpression)e).WhenClauses[0].ThenExpression);
            FunctionCall f = e as FunctionCall;
            if (f != null)
            {
                string name = f.FunctionName.Value;
                if (StringFunctions.Contains(name)) return 'S';
                if (NumberFunctions.Contains(name)) return 'N';
                if ((string.Equals(name, "isnull", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "coalesce", StringComparison.OrdinalIgnoreCase)) && f.Parameters.Count > 0)
                    return Guess(f.Parameters[0]);
            }
            return '?';
        }

        // ---------------------------------------------------------------- emitting

        public string Emit(TSqlFragment f)
        {
            if (f == null) return "";
            if (f is ExistsPredicate && tokens[f.FirstTokenIndex].TokenType != TSqlTokenType.Exists) return "EXISTS " + Override(f);
            string o = Override(f);
            if (o != null) return o;
            return Copy(f);
        }

        /// <summary>The tokens of f, with the fragments inside it written by their overrides.</summary>
        private string Copy(TSqlFragment self)
        {
            StringBuilder sb = new StringBuilder();
            int a = self.FirstTokenIndex, b = self.LastTokenIndex;
            int selfOrder;
            order.TryGetValue(self, out selfOrder);
            int i = a;
            while (i <= b)
            {
                List<TSqlFragment> l;
                bool done = false;
                if (starts.TryGetValue(i, out l))
                {
                    foreach (TSqlFragment n in l)
                    {
                        if (n == self || n.LastTokenIndex > b) continue;
                        if (i == a && n.LastTokenIndex == b && order[n] <= selfOrder) continue;
                        string o = Override(n);
                        if (o == null) continue;
                        Space(sb);
                        sb.Append(o);
                        i = n.LastTokenIndex + 1;
                        done = true;
                        break;
                    }
                }
                if (done) continue;
                Token(sb, tokens[i]);
                i++;
            }
            return sb.ToString().Trim();
        }

        private static void Space(StringBuilder sb)
        {
            if (sb.Length > 0 && sb[sb.Length - 1] != ' ' && sb[sb.Length - 1] != '(' && sb[sb.Length - 1] != '.') sb.Append(' ');
        }

        private void Token(StringBuilder sb, TSqlParserToken t)
        {
            switch (t.TokenType)
            {
                case TSqlTokenType.WhiteSpace:
                case TSqlTokenType.SingleLineComment:
                case TSqlTokenType.MultilineComment:
                    if (sb.Length > 0 && sb[sb.Length - 1] != ' ') sb.Append(' ');
                    return;
                case TSqlTokenType.QuotedIdentifier:
                    sb.Append(Q(Unquote(t.Text)));
                    return;
                case TSqlTokenType.UnicodeStringLiteral:
                    sb.Append(t.Text.Substring(1));
                    return;
                case TSqlTokenType.Semicolon:
                    return;
                default:
                    sb.Append(t.Text);
                    return;
            }
        }

        private static string Unquote(string s)
        {
            if (s.StartsWith("[")) return s.Substring(1, s.Length - 2).Replace("]]", "]");
            if (s.StartsWith("\"")) return s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
            return s;
        }

        public static string Literal(string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        private string Override(TSqlFragment f)
        {
            if (f is Identifier) return Q(((Identifier)f).Value);
            if (f is SchemaObjectName) return TableName((SchemaObjectName)f);
            if (f is ColumnReferenceExpression) return ColumnRef((ColumnReferenceExpression)f);
            if (f is VariableReference) return VariableText(((VariableReference)f).Name.ToLowerInvariant());
            if (f is GlobalVariableExpression)
            {
                string g = GlobalText != null ? GlobalText(((GlobalVariableExpression)f).Name.ToLowerInvariant()) : null;
                if (g == null) throw new EngineException(137, "Must declare the scalar variable \"" + ((GlobalVariableExpression)f).Name + "\".");
                return g;
            }
            if (f is StringLiteral) return Literal(((StringLiteral)f).Value);
            if (f is FunctionCall) return Function((FunctionCall)f);
            if (f is CastCall) return Cast(((CastCall)f).Parameter, ((CastCall)f).DataType);
            // The style argument of CONVERT is not read, so CONVERT acts as CAST here, whereas SQL
            // Server uses the style to choose date and number formats.
            if (f is ConvertCall) return Cast(((ConvertCall)f).Parameter, ((ConvertCall)f).DataType);
            // TRY_CAST and TRY_CONVERT are written as plain casts, so a value that cannot be
            // converted raises an error here, where SQL Server returns NULL.
            if (f is TryCastCall) return Cast(((TryCastCall)f).Parameter, ((TryCastCall)f).DataType);
            if (f is TryConvertCall) return Cast(((TryConvertCall)f).Parameter, ((TryConvertCall)f).DataType);
            if (f is IIfCall)
            {
                IIfCall c = (IIfCall)f;
                return "CASE WHEN " + Emit(c.Predicate) + " THEN " + Emit(c.ThenExpression) + " ELSE " + Emit(c.ElseExpression) + " END";
            }
            if (f is ParameterlessCall)
            {
                ParameterlessCallType t = ((ParameterlessCall)f).ParameterlessCallType;
                if (t == ParameterlessCallType.CurrentTimestamp) return "LOCALTIMESTAMP";
                if (t == ParameterlessCallType.CurrentDate) return "CURRENT_DATE";
                // Every other parameterless call (USER, SESSION_USER, SYSTEM_USER and the like)
                // gives the fixed text 'dbo' here, whereas SQL Server returns the name of the
                // current user or, for SYSTEM_USER, the login.
                return "'dbo'";
            }
            if (f is DataTypeReference) return PgType((DataTypeReference)f, true);
            if (f is LikePredicate)
            {
                // T-SQL patterns with [abc] or [^a] are copied unchanged, and ILIKE reads the
                // brackets as plain characters, while SQL Server's LIKE reads them as sets of
                // characters.
                LikePredicate l = (LikePredicate)f;
                // ILIKE refuses the case-insensitive (nondeterministic) collation of string columns: it runs in the
                // database's own collation and gives the case-insensitivity itself
                return "CAST(" + Emit(l.FirstExpression) + " AS text) COLLATE \"default\"" + (l.NotDefined ? " NOT" : "") + " ILIKE " + Emit(l.SecondExpression)
                    + (l.EscapeExpression != null ? " ESCAPE " + Emit(l.EscapeExpression) : "");
            }
            if (f is BooleanComparisonExpression)
            {
                BooleanComparisonExpression c = (BooleanComparisonExpression)f;
                if (c.ComparisonType == BooleanComparisonType.NotLessThan) return Emit(c.FirstExpression) + " >= " + Emit(c.SecondExpression);
                if (c.ComparisonType == BooleanComparisonType.NotGreaterThan) return Emit(c.FirstExpression) + " <= " + Emit(c.SecondExpression);
                return null;
            }
            if (f is BinaryExpression && ((BinaryExpression)f).BinaryExpressionType == BinaryExpressionType.BitwiseXor)
                return Emit(((BinaryExpression)f).FirstExpression) + " # " + Emit(((BinaryExpression)f).SecondExpression);
            if (f is BinaryExpression && ((BinaryExpression)f).BinaryExpressionType == BinaryExpressionType.Add
                && (((BinaryExpression)f).FirstExpression is StringLiteral || ((BinaryExpression)f).SecondExpression is StringLiteral))
            {
                // a string literal in + is typed text: with a number the string is converted when a row is computed
                // (T-SQL), where PostgreSQL would read an untyped literal as a number when the statement is made
                BinaryExpression b = (BinaryExpression)f;
                return AddOperand(b.FirstExpression) + " + " + AddOperand(b.SecondExpression);
            }
            if (f is ExistsPredicate)   // ScriptDom may leave the EXISTS keyword out of the predicate's tokens
                return (tokens[f.FirstTokenIndex].TokenType == TSqlTokenType.Exists ? "EXISTS " : "") + "(" + Query(((ExistsPredicate)f).Subquery.QueryExpression) + ")";
            if (f is ScalarSubquery) return "(" + Query(((ScalarSubquery)f).QueryExpression) + ")";
            if (f is QueryExpression) return Query((QueryExpression)f);
            if (f is SelectScalarExpression)
            {
                SelectScalarExpression s = (SelectScalarExpression)f;
                string e = Emit(s.Expression);
                if (s.ColumnName != null)
                    e += " AS " + Q(s.ColumnName.Identifier != null ? s.ColumnName.Identifier.Value : ((StringLiteral)s.ColumnName.ValueExpression).Value);
                return e;
            }
            if (f is SelectStarExpression)
            {
                SelectStarExpression s = (SelectStarExpression)f;
                if (s.Qualifier == null) return "*";
                IList<Identifier> ids = s.Qualifier.Identifiers;
                return Q(ids[ids.Count - 1].Value) + ".*";
            }
            if (f is SelectSetVariable) throw new EngineException(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
            if (f is NamedTableReference)
            {
                NamedTableReference t = (NamedTableReference)f;
                return TableName(t.SchemaObject) + (t.Alias != null ? " AS " + Q(t.Alias.Value) : "");
            }
            if (f is QueryDerivedTable)
            {
                QueryDerivedTable d = (QueryDerivedTable)f;
                string s = "(" + Query(d.QueryExpression) + ") AS " + Q(d.Alias.Value);
                if (d.Columns.Count > 0) s += " (" + string.Join(", ", d.Columns.Select(c => Q(c.Value))) + ")";
                return s;
            }
            if (f is UnqualifiedJoin)
            {
                UnqualifiedJoin j = (UnqualifiedJoin)f;
                string kw = j.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin ? " CROSS JOIN "
                    : j.UnqualifiedJoinType == UnqualifiedJoinType.CrossApply ? " CROSS JOIN LATERAL " : " LEFT JOIN LATERAL ";
                return Emit(j.FirstTableReference) + kw + Emit(j.SecondTableReference) + (j.UnqualifiedJoinType == UnqualifiedJoinType.OuterApply ? " ON true" : "");
            }
            if (f is ExpressionWithSortOrder)
            {
                ExpressionWithSortOrder s = (ExpressionWithSortOrder)f;
                return Emit(s.Expression) + (s.SortOrder == SortOrder.Descending ? " DESC NULLS LAST" : " ASC NULLS FIRST");
            }
            if (f is TableHint) return "";
            return null;
        }

        private string AddOperand(ScalarExpression e)
        {
            return e is StringLiteral ? "CAST(" + Literal(((StringLiteral)e).Value) + " AS text)" : Emit(e);
        }

        private string Cast(ScalarExpression value, DataTypeReference type)
        {
            string pg = PgType(type, true);
            string v = Emit(value);
            bool toInt = pg == "int8" || pg == "int4" || pg == "int2" || pg == "public.tinyint";
            if (toInt && !(value is IntegerLiteral) && !(value is StringLiteral) && !(value is NullLiteral) && !(value is VariableReference))
                v = "public.tsql_trunc(" + v + ")";     // T-SQL truncates where PostgreSQL rounds
            if (pg == "public.tsql_bit")
                return "CAST(CASE WHEN (" + v + ") IS NULL THEN NULL WHEN CAST(" + v + " AS numeric) <> 0 THEN 1 ELSE 0 END AS public.tsql_bit)";
            return "CAST(" + v + " AS " + pg + ")";
        }

        private string Function(FunctionCall f)
        {
            string name = f.FunctionName.Value.ToLowerInvariant();
            IList<ScalarExpression> p = f.Parameters;
            string over = f.OverClause != null ? " " + Copy(f.OverClause) : "";
            string distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
            // Any call with a target, including a schema-qualified user function such as dbo.f(x),
            // raises error 4121 here, while SQL Server raises it only when no such column or
            // function exists.
            if (f.CallTarget != null) throw new EngineException(4121, "Cannot find either column \"" + Copy(f.CallTarget) + "\" or the user-defined function or aggregate.");
            switch (name)
            {
                case "isnull":
                    if (p.Count == 2)
                    {
                        // with an untyped fallback, public.tsql_isnull keeps the first argument's type even when it is tinyint or bit
                        // (COALESCE would give their base type smallint), as T-SQL's ISNULL does
                        string fallback = Fallback(p[0], p[1]);
                        bool typed = !(p[0] is Literal) && fallback.StartsWith("'");
                        return (typed ? "public.tsql_isnull(" : "COALESCE(") + Emit(p[0]) + ", " + fallback + ")";
                    }
                    break;
                case "len":
                    return "length(rtrim(CAST(" + Emit(p[0]) + " AS text)))";
                case "ltrim": case "rtrim": case "upper": case "lower": case "reverse":
                    return name + "(CAST(" + Emit(p[0]) + " AS text))";
                case "replace":
                    return "replace(CAST(" + Emit(p[0]) + " AS text) COLLATE \"default\", " + Emit(p[1]) + ", " + Emit(p[2]) + ")";   // substring search: not in the CI collation
                case "substring":
                    return "substring(CAST(" + Emit(p[0]) + " AS text), " + Emit(p[1]) + ", " + Emit(p[2]) + ")";
                case "left": case "right":
                    return name + "(CAST(" + Emit(p[0]) + " AS text), " + Emit(p[1]) + ")";
                // GETDATE, SYSDATETIME and CURRENT_TIMESTAMP become LOCALTIMESTAMP, which
                // PostgreSQL fixes at the start of the transaction, so all statements of one
                // transaction see one time; SQL Server reads the clock again for each statement.
                case "getdate": case "sysdatetime": return "LOCALTIMESTAMP";
                case "count":
                    return "CAST(count(" + distinct + Args(p) + ")" + over + " AS int4)";
                case "count_big":
                    return "count(" + distinct + Args(p) + ")" + over;
                case "ceiling":
                    return "ceiling(" + Args(p) + ")";
                case "newid":
                    return "gen_random_uuid()";
                // Any argument of DB_NAME is ignored and the current database is named, while SQL
                // Server's DB_NAME(id) names the database with that id.
                case "db_name":
                    return "current_database()";
                // DATALENGTH counts the bytes of the value's text form, so DATALENGTH(N'abc') is 3
                // and DATALENGTH(1) is 1 here, where SQL Server gives 6 (two bytes per nvarchar
                // character) and 4 (the size of an int).
                case "datalength":
                    return "octet_length(CAST(" + Emit(p[0]) + " AS text))";
                case "space":
                    return "repeat(' ', " + Emit(p[0]) + ")";
                case "replicate":
                    return "repeat(CAST(" + Emit(p[0]) + " AS text), " + Emit(p[1]) + ")";
                case "str":
                    return "public.str(" + Args(p) + ")";
                case "round":
                    // Two-argument ROUND returns numeric here, whereas SQL Server returns the
                    // argument's own type, such as float for a float or int for an int.
                    if (p.Count == 2) return "round(CAST(" + Emit(p[0]) + " AS numeric), " + Emit(p[1]) + ")";
                    break;
            }
            return name + "(" + distinct + Args(p) + ")" + over;
        }

        private string Args(IList<ScalarExpression> p)
        {
            return string.Join(", ", p.Select(x => Emit(x)));
        }

        /// <summary>The second argument of ISNULL takes the type of the first, as in T-SQL.</summary>
        private string Fallback(ScalarExpression first, ScalarExpression second)
        {
            char k = Guess(first);
            bool nullFirst = first is NullLiteral;
            // a number literal is written as an untyped literal, which PostgreSQL reads in the type of the first argument
            if (!nullFirst && (second is IntegerLiteral || second is NumericLiteral)) return Literal(((Literal)second).Value);
            if (!nullFirst && second is UnaryExpression && ((UnaryExpression)second).Expression is Literal && !(((UnaryExpression)second).Expression is StringLiteral))
                return Literal((((UnaryExpression)second).UnaryExpressionType == UnaryExpressionType.Negative ? "-" : "") + ((Literal)((UnaryExpression)second).Expression).Value);
            if (k == 'N' && second is StringLiteral)
            {
                string v = ((StringLiteral)second).Value.Trim();
                decimal d;
                if (v.Length == 0) return "0";
                if (decimal.TryParse(v, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return v;
            }
            return Emit(second);
        }

        // ---------------------------------------------------------------- queries

        public string Query(QueryExpression q)
        {
            QuerySpecification s = q as QuerySpecification;
            if (s != null) return Spec(s);
            BinaryQueryExpression b = q as BinaryQueryExpression;
            if (b != null)
            {
                string op = b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? "UNION"
                    : b.BinaryQueryExpressionType == BinaryQueryExpressionType.Except ? "EXCEPT" : "INTERSECT";
                string r = Branch(b.FirstQueryExpression) + " " + op + (b.All ? " ALL " : " ") + Branch(b.SecondQueryExpression);
                // T-SQL lets the ORDER BY of a UNION name a column through a table of its first branch
                // (Form3.RegionCode); PostgreSQL knows only the result's column names there.
                if (b.OrderByClause != null) { setOrderBy = true; r += " " + Copy(b.OrderByClause); setOrderBy = false; }
                return r;
            }
            QueryParenthesisExpression pq = q as QueryParenthesisExpression;
            if (pq != null)
            {
                string r = "(" + Query(pq.QueryExpression) + ")";
                if (pq.OrderByClause != null) r += " " + Copy(pq.OrderByClause);
                return r;
            }
            throw new EngineException(102, "Incorrect syntax near '" + q.GetType().Name + "'.");
        }

        /// <summary>Branches of a UNION whose columns need T-SQL's implicit conversion: the target type per column (null: none) and the column names.</summary>
        public readonly Dictionary<QueryExpression, string[]> LeafCasts = new Dictionary<QueryExpression, string[]>();
        public readonly Dictionary<QueryExpression, string[]> LeafNames = new Dictionary<QueryExpression, string[]>();

        /// <summary>The branches (not themselves UNION/EXCEPT/INTERSECT) of a set operation.</summary>
        public static List<QueryExpression> Leaves(BinaryQueryExpression b)
        {
            List<QueryExpression> l = new List<QueryExpression>();
            foreach (QueryExpression q in new[] { b.FirstQueryExpression, b.SecondQueryExpression })
            {
                if (q is BinaryQueryExpression) l.AddRange(Leaves((BinaryQueryExpression)q));
                else l.Add(q);
            }
            return l;
        }

        private string Branch(QueryExpression q)
        {
            string[] casts;
            if (LeafCasts.TryGetValue(q, out casts))
            {
                string[] names = LeafNames[q];
                StringBuilder sb = new StringBuilder("(SELECT ");
                for (int i = 0; i < casts.Length; i++)
                {
                    if (i > 0) sb.Append(", ");
                    string c = "\"tsql_u\".\"c" + i + "\"";
                    sb.Append(casts[i] == null ? c : "CAST(" + c + " AS " + casts[i] + ")").Append(" AS ").Append(Q(names[i]));
                }
                sb.Append(" FROM (").Append(q is QuerySpecification ? Spec((QuerySpecification)q) : Query(q)).Append(") AS \"tsql_u\" (");
                sb.Append(string.Join(", ", Enumerable.Range(0, casts.Length).Select(i => "\"c" + i + "\""))).Append("))");
                return sb.ToString();
            }
            QuerySpecification s = q as QuerySpecification;
            if (s != null && (s.TopRowFilter != null || s.OrderByClause != null)) return "(" + Spec(s) + ")";
            return Query(q);
        }

        private string Spec(QuerySpecification s)
        {
            XmlForClause xml = s.ForClause as XmlForClause;
            // Every FOR XML mode is taken as PATH(''), so RAW, AUTO, EXPLICIT and a PATH with a
            // row name come out as one joined string, where SQL Server wraps rows in elements.
            if (xml != null) return XmlPath(s);
            StringBuilder sb = new StringBuilder("SELECT ");
            if (s.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
            sb.Append(string.Join(", ", s.SelectElements.Select(e => Emit(e))));
            sb.Append(Tail(s));
            return sb.ToString();
        }

        /// <summary>The clauses of a query after its select list (FROM ... LIMIT), with a leading space.</summary>
        public string Tail(QuerySpecification s)
        {
            StringBuilder sb = new StringBuilder();
            if (s.FromClause != null) sb.Append(" ").Append(Copy(s.FromClause));
            if (s.WhereClause != null) sb.Append(" ").Append(Copy(s.WhereClause));
            if (s.GroupByClause != null) sb.Append(" ").Append(Copy(s.GroupByClause));
            if (s.HavingClause != null) sb.Append(" ").Append(Copy(s.HavingClause));
            if (s.OrderByClause != null) sb.Append(" ").Append(Copy(s.OrderByClause));
            if (s.TopRowFilter != null)
            {
                // SQL Server supports TOP ... PERCENT and WITH TIES in a SELECT; here both raise
                // error 102.
                if (s.TopRowFilter.Percent || s.TopRowFilter.WithTies) throw new EngineException(102, "TOP PERCENT/WITH TIES is not supported.");
                sb.Append(" LIMIT ").Append(Emit(s.TopRowFilter.Expression));
            }
            if (s.OffsetClause != null)
                sb.Append(" OFFSET ").Append(Emit(s.OffsetClause.OffsetExpression)).Append(" LIMIT ").Append(Emit(s.OffsetClause.FetchExpression));
            return sb.ToString();
        }

        /// <summary>SELECT x FROM ... FOR XML PATH(''): the values of x joined into one string (XML-escaped).</summary>
        private string XmlPath(QuerySpecification s)
        {
            // A named expression passes this check and is joined without wrapping, while SQL
            // Server's PATH('') writes each value of a named column inside an element of that
            // name.
            if (s.SelectElements.Count != 1 || !(s.SelectElements[0] is SelectScalarExpression))
                throw new EngineException(6819, "FOR XML is supported here only for PATH('') over one unnamed expression.");
            string v = "CAST(" + Emit(((SelectScalarExpression)s.SelectElements[0]).Expression) + " AS text) COLLATE \"default\"";
            v = "replace(replace(replace(" + v + ", '&', '&amp;'), '<', '&lt;'), '>', '&gt;')";
            StringBuilder sb = new StringBuilder("SELECT string_agg(" + v + ", ''");
            if (s.OrderByClause != null) sb.Append(" ").Append(Copy(s.OrderByClause));
            sb.Append(")");
            if (s.FromClause != null) sb.Append(" ").Append(Copy(s.FromClause));
            if (s.WhereClause != null) sb.Append(" ").Append(Copy(s.WhereClause));
            if (s.GroupByClause != null) sb.Append(" ").Append(Copy(s.GroupByClause));
            if (s.HavingClause != null) sb.Append(" ").Append(Copy(s.HavingClause));
            return sb.ToString();
        }

        // ---------------------------------------------------------------- data modification

        public string Insert(InsertSpecification s)
        {
            NamedTableReference t = s.Target as NamedTableReference;
            if (t == null) throw new EngineException(102, "INSERT target must be a table.");
            StringBuilder sb = new StringBuilder("INSERT INTO " + TableName(t.SchemaObject));
            if (s.Columns.Count > 0)
                sb.Append(" (").Append(string.Join(", ", s.Columns.Select(c => Q(c.MultiPartIdentifier.Identifiers.Last().Value)))).Append(")");
            // Only VALUES and SELECT sources are handled; INSERT ... EXEC, which SQL Server
            // supports, fails here with error 102.
            ValuesInsertSource v = s.InsertSource as ValuesInsertSource;
            SelectInsertSource q = s.InsertSource as SelectInsertSource;
            if (v != null)
            {
                if (v.IsDefaultValues) sb.Append(" DEFAULT VALUES");
                else sb.Append(" VALUES ").Append(string.Join(", ", v.RowValues.Select(r => "(" + string.Join(", ", r.ColumnValues.Select(x => Emit(x))) + ")")));
            }
            else if (q != null) sb.Append(" ").Append(Query(q.Select));
            else throw new EngineException(102, "INSERT ... EXEC is not supported.");
            return sb.ToString();
        }

        /// <summary>The FROM entry that a T-SQL UPDATE/DELETE target names (by alias or unaliased table name), or null.</summary>
        private static NamedTableReference TargetInFrom(NamedTableReference target, FromClause from)
        {
            if (from == null || target.Alias != null) return null;
            string name = target.SchemaObject.BaseIdentifier.Value;
            bool qualified = target.SchemaObject.SchemaIdentifier != null;
            foreach (NamedTableReference r in Tables(from.TableReferences))
            {
                if (r.Alias != null) { if (!qualified && string.Equals(r.Alias.Value, name, StringComparison.OrdinalIgnoreCase)) return r; }
                else if (string.Equals(r.SchemaObject.BaseIdentifier.Value, name, StringComparison.OrdinalIgnoreCase)) return r;
            }
            return null;
        }

        private static IEnumerable<NamedTableReference> Tables(IEnumerable<TableReference> refs)
        {
            foreach (TableReference r in refs)
            {
                if (r is NamedTableReference) yield return (NamedTableReference)r;
                else if (r is JoinTableReference)
                {
                    JoinTableReference j = (JoinTableReference)r;
                    foreach (NamedTableReference x in Tables(new[] { j.FirstTableReference, j.SecondTableReference })) yield return x;
                }
                else if (r is JoinParenthesisTableReference)
                    foreach (NamedTableReference x in Tables(new[] { ((JoinParenthesisTableReference)r).Join })) yield return x;
            }
        }

        public string Update(UpdateSpecification s)
        {
            NamedTableReference t = s.Target as NamedTableReference;
            if (t == null) throw new EngineException(102, "UPDATE target must be a table.");
            List<string> sets = new List<string>();
            foreach (SetClause c in s.SetClauses)
            {
                AssignmentSetClause a = c as AssignmentSetClause;
                // Only column assignments are accepted, so SET @v = expr and SET @v = col = expr,
                // which SQL Server allows in UPDATE, raise error 102 here.
                if (a == null || a.Column == null) throw new EngineException(102, "Only column assignments are supported in UPDATE.");
                string col = Q(a.Column.MultiPartIdentifier.Identifiers.Last().Value);
                string val = Emit(a.NewValue);
                string op = CompoundOperator(a.AssignmentKind);
                if (op != null) val = ColumnRef(a.Column) + " " + op + " (" + val + ")";
                sets.Add(col + " = " + val);
            }
            NamedTableReference inFrom = TargetInFrom(t, s.FromClause);
            StringBuilder sb = new StringBuilder("UPDATE ");
            string where = s.WhereClause != null ? Copy(s.WhereClause).Substring(5).Trim() : null;   // without WHERE
            where = Top(s.TopRowFilter, t, s.FromClause, where);
            if (inFrom != null)
            {
                sb.Append(TableName(inFrom.SchemaObject)).Append(" AS \"tsql_target\" SET ").Append(string.Join(", ", sets));
                sb.Append(" ").Append(Copy(s.FromClause));
                string self = inFrom.Alias != null ? Q(inFrom.Alias.Value) : TableName(inFrom.SchemaObject);
                sb.Append(" WHERE \"tsql_target\".ctid = ").Append(self).Append(".ctid");
                if (where != null) sb.Append(" AND (").Append(where).Append(")");
            }
            else
            {
                sb.Append(TableName(t.SchemaObject)).Append(t.Alias != null ? " AS " + Q(t.Alias.Value) : "").Append(" SET ").Append(string.Join(", ", sets));
                if (s.FromClause != null) sb.Append(" ").Append(Copy(s.FromClause));
                if (where != null) sb.Append(" WHERE ").Append(where);
            }
            return sb.ToString();
        }

        /// <summary>UPDATE/DELETE TOP (n) without FROM: the condition limited to n rows of the target.</summary>
        private string Top(TopRowFilter top, NamedTableReference t, FromClause from, string where)
        {
            if (top == null) return where;
            // SQL Server accepts TOP together with FROM, and TOP ... PERCENT, in UPDATE and
            // DELETE; here both raise error 102.
            if (from != null || top.Percent) throw new EngineException(102, "TOP with FROM or PERCENT is not supported in UPDATE/DELETE.");
            string table = TableName(t.SchemaObject);
            return "ctid IN (SELECT ctid FROM " + table + (where != null ? " WHERE " + where : "") + " LIMIT " + Emit(top.Expression) + ")";
        }

        public static string CompoundOperator(AssignmentKind k)
        {
            switch (k)
            {
                case AssignmentKind.AddEquals: return "+";
                case AssignmentKind.SubtractEquals: return "-";
                case AssignmentKind.MultiplyEquals: return "*";
                case AssignmentKind.DivideEquals: return "/";
                case AssignmentKind.ModEquals: return "%";
                default: return null;
            }
        }

        public string Delete(DeleteSpecification s)
        {
            NamedTableReference t = s.Target as NamedTableReference;
            if (t == null) throw new EngineException(102, "DELETE target must be a table.");
            NamedTableReference inFrom = TargetInFrom(t, s.FromClause);
            string where = s.WhereClause != null ? Copy(s.WhereClause).Substring(5).Trim() : null;
            where = Top(s.TopRowFilter, t, s.FromClause, where);
            StringBuilder sb = new StringBuilder("DELETE FROM ");
            if (inFrom != null)
            {
                sb.Append(TableName(inFrom.SchemaObject)).Append(" AS \"tsql_target\" USING ").Append(string.Join(", ", s.FromClause.TableReferences.Select(r => Emit(r))));
                string self = inFrom.Alias != null ? Q(inFrom.Alias.Value) : TableName(inFrom.SchemaObject);
                sb.Append(" WHERE \"tsql_target\".ctid = ").Append(self).Append(".ctid");
                if (where != null) sb.Append(" AND (").Append(where).Append(")");
            }
            else
            {
                sb.Append(TableName(t.SchemaObject)).Append(t.Alias != null ? " AS " + Q(t.Alias.Value) : "");
                if (s.FromClause != null) sb.Append(" USING ").Append(string.Join(", ", s.FromClause.TableReferences.Select(r => Emit(r))));
                if (where != null) sb.Append(" WHERE ").Append(where);
            }
            return sb.ToString();
        }

        // ---------------------------------------------------------------- table definitions

        public sealed class ColumnText
        {
            public string Name;           // declared name
            public string Definition;     // PostgreSQL column definition
            public string DefaultName;    // named DEFAULT constraint, if any
        }

        public ColumnText Column(ColumnDefinition c)
        {
            StringBuilder sb = new StringBuilder(Q(c.ColumnIdentifier.Value));
            ColumnText r = new ColumnText { Name = c.ColumnIdentifier.Value };
            // Computed columns (col AS expression) raise error 102 here, while SQL Server accepts
            // them.
            if (c.ComputedColumnExpression != null)
                throw new EngineException(102, "Computed columns are not supported.");
            string type = PgType(c.DataType, false);
            // An identity column declared decimal or numeric becomes int8 here, whereas SQL Server
            // keeps the declared decimal type.
            if (c.IdentityOptions != null && type.StartsWith("numeric")) type = "int8";
            sb.Append(" ").Append(type).Append(Collate(type));
            if (c.IdentityOptions != null)
            {
                sb.Append(" GENERATED BY DEFAULT AS IDENTITY");
                if (c.IdentityOptions.IdentitySeed != null)
                    sb.Append(" (START WITH ").Append(Emit(c.IdentityOptions.IdentitySeed)).Append(" INCREMENT BY ").Append(Emit(c.IdentityOptions.IdentityIncrement)).Append(")");
            }
            foreach (ConstraintDefinition k in c.Constraints)
            {
                if (k is NullableConstraintDefinition) sb.Append(((NullableConstraintDefinition)k).Nullable ? " NULL" : " NOT NULL");
                else sb.Append(" ").Append(Constraint(k, true));
            }
            if (c.DefaultConstraint != null)
            {
                sb.Append(" DEFAULT ").Append(Emit(c.DefaultConstraint.Expression));
                if (c.DefaultConstraint.ConstraintIdentifier != null) r.DefaultName = c.DefaultConstraint.ConstraintIdentifier.Value;
            }
            r.Definition = sb.ToString();
            return r;
        }

        /// <summary>A PRIMARY KEY/UNIQUE/FOREIGN KEY/CHECK constraint (not DEFAULT ... FOR, which the session handles).</summary>
        public string Constraint(ConstraintDefinition k, bool inline)
        {
            string name = k.ConstraintIdentifier != null ? "CONSTRAINT " + Q(k.ConstraintIdentifier.Value) + " " : "";
            UniqueConstraintDefinition u = k as UniqueConstraintDefinition;
            if (u != null)
            {
                string kw = u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE";
                if (inline && u.Columns.Count == 0) return name + kw;
                return name + kw + " (" + string.Join(", ", u.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")";
            }
            ForeignKeyConstraintDefinition fk = k as ForeignKeyConstraintDefinition;
            if (fk != null)
            {
                StringBuilder sb = new StringBuilder(name);
                if (!inline || fk.Columns.Count > 0)
                    sb.Append("FOREIGN KEY (").Append(string.Join(", ", fk.Columns.Select(c => Q(c.Value)))).Append(") ");
                sb.Append("REFERENCES ").Append(TableName(fk.ReferenceTableName));
                if (fk.ReferencedTableColumns.Count > 0)
                    sb.Append(" (").Append(string.Join(", ", fk.ReferencedTableColumns.Select(c => Q(c.Value)))).Append(")");
                sb.Append(Action(" ON DELETE ", fk.DeleteAction)).Append(Action(" ON UPDATE ", fk.UpdateAction));
                return sb.ToString();
            }
            CheckConstraintDefinition ck = k as CheckConstraintDefinition;
            if (ck != null) return name + "CHECK (" + Emit(ck.CheckCondition) + ")";
            throw new EngineException(102, "Constraint " + k.GetType().Name + " is not supported.");
        }

        private static string Action(string kw, DeleteUpdateAction a)
        {
            switch (a)
            {
                case DeleteUpdateAction.Cascade: return kw + "CASCADE";
                case DeleteUpdateAction.SetNull: return kw + "SET NULL";
                case DeleteUpdateAction.SetDefault: return kw + "SET DEFAULT";
                default: return "";
            }
        }
    }
}
