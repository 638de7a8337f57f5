// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): values and names between T-SQL, .NET and
// PostgreSQL: literals for variables written into statement text, conversion of values to a column or
// parameter type, table names given as text (bulk load), and PostgreSQL errors as SQL Server errors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn.Engine
{
    internal static class Values
    {
        /// <summary>PostgreSQL base type name (for parameters and COPY) of a type as the translator writes it or as format_type gives it.</summary>
        public static string BaseType(string pgType)
        {
            string t = pgType;
            int i = t.IndexOf('(');
            if (i >= 0) t = t.Substring(0, i);
            t = t.Trim();
            switch (t)
            {
                case "public.tinyint": case "tinyint": case "public.tsql_bit": case "tsql_bit": case "smallint": return "int2";
                case "bigint": return "int8";
                case "integer": return "int4";
                case "double precision": return "float8";
                case "real": return "float4";
                case "varchar": case "character varying": case "bpchar": case "character": return "text";
                case "timestamp without time zone": return "timestamp";
                case "time without time zone": return "time";
                default: return t;
            }
        }

        /// <summary>A value converted to the .NET type that Npgsql writes for a base type.</summary>
        public static object Coerce(object v, string baseType)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is bool) v = (bool)v ? 1 : 0;
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (BaseType(baseType))
            {
                case "int8": return Convert.ToInt64(v, inv);
                case "int4": return Convert.ToInt32(v, inv);
                case "int2": return Convert.ToInt16(v, inv);
                case "numeric": return Convert.ToDecimal(v, inv);
                case "float8": return Convert.ToDouble(v, inv);
                case "float4": return Convert.ToSingle(v, inv);
                case "text": return v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", inv) : Convert.ToString(v, inv);
                case "timestamp": case "date": return Convert.ToDateTime(v, inv);
                case "uuid": return v is Guid ? v : new Guid(v.ToString());
                default: return v;
            }
        }

        /// <summary>A SQL literal of a value (variables written into statements that take no parameters).</summary>
        public static string Literal(object v)
        {
            if (v == null || v is DBNull) return "NULL";
            CultureInfo inv = CultureInfo.InvariantCulture;
            if (v is string) return Translator.Literal((string)v);
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is DateTime) return "'" + ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.ffffff", inv) + "'";
            if (v is byte[]) return "'\\x" + BitConverter.ToString((byte[])v).Replace("-", "") + "'";
            if (v is Guid) return "'" + v + "'";
            if (v is double) return ((double)v).ToString("R", inv);
            if (v is float) return ((float)v).ToString("R", inv);
            if (v is IFormattable) return ((IFormattable)v).ToString(null, inv);
            return Translator.Literal(v.ToString());
        }

        public static string Unbracket(string s)
        {
            s = s.Trim();
            if (s.StartsWith("[") && s.EndsWith("]")) return s.Substring(1, s.Length - 2).Replace("]]", "]");
            if (s.StartsWith("\"") && s.EndsWith("\"")) return s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
            return s;
        }

        /// <summary>The parts of a dotted name (brackets respected), e.g. [dbo].[Users] -> dbo, Users.</summary>
        public static List<string> NameParts(string text)
        {
            List<string> parts = new List<string>();
            StringBuilder cur = new StringBuilder();
            bool br = false;
            foreach (char ch in text.Trim())
            {
                if (ch == '[') { br = true; continue; }
                // A doubled ]] inside brackets, which T-SQL reads as one ] in the name, is dropped
                // here, so [a]]b] gives ab, not a]b as SQL Server would read it.
                if (ch == ']') { br = false; continue; }
                if (ch == '.' && !br) { parts.Add(cur.ToString()); cur.Clear(); continue; }
                cur.Append(ch);
            }
            parts.Add(cur.ToString());
            return parts;
        }

        /// <summary>PostgreSQL name of a table given as T-SQL text.</summary>
        public static string TableFromText(string text)
        {
            List<string> p = NameParts(text);
            string name = p[p.Count - 1];
            string schema = p.Count >= 2 ? p[p.Count - 2] : null;
            string db = p.Count >= 3 ? p[p.Count - 3] : null;
            return Translator.TableName(db, string.IsNullOrEmpty(schema) ? null : schema, name);
        }
    }

    internal static class Errors
    {
        /// <summary>A PostgreSQL error as SQL Server reports the same failure (number and, where it matters, wording).</summary>
        public static EngineError FromPostgres(PostgresException e)
        {
            string m = e.MessageText;
            string name = Quoted(m);
            if (e.SqlState == "42703")
            {
                Match c = Regex.Match(m, "column (?:\"([^\"]+)\"|(\\S+)) ");
                if (c.Success) name = c.Groups[1].Success ? c.Groups[1].Value : c.Groups[2].Value;
            }
            switch (e.SqlState)
            {
                case "42P01": return Err(208, 16, "Invalid object name '" + Tsql(name) + "'.");
                case "42703": return Err(207, 16, "Invalid column name '" + Tsql(LastPart(name)) + "'.");
                case "42P07": return Err(2714, 16, "There is already an object named '" + Tsql(name) + "' in the database.");
                case "42701": return Err(2705, 16, "Column names in each table must be unique. Column name '" + Tsql(name) + "' in table '" + Tsql(e.TableName ?? "") + "' is specified more than once.");
                case "42710": return Err(2714, 16, "There is already an object named '" + Tsql(name) + "' in the database.");
                // Every unique violation becomes 2627 with the fixed wording PRIMARY KEY or UNIQUE
                // KEY and schema dbo; SQL Server names the one constraint kind, uses the table's
                // own schema and reports a unique index violation as 2601.
                case "23505":
                    {
                        Match k = Regex.Match(e.Detail ?? "", @"=\((.*)\) already exists");
                        return Err(2627, 14, "Violation of PRIMARY KEY or UNIQUE KEY constraint '" + (e.ConstraintName ?? "") + "'. Cannot insert duplicate key in object 'dbo." + Tsql(e.TableName ?? "") + "'."
                            + (k.Success ? " The duplicate key value is (" + k.Groups[1].Value + ")." : ""));
                    }
                // SQL Server's text names the statement kind (The INSERT statement conflicted ...)
                // and adds the database and column; this one gives neither and always puts the
                // table under dbo.
                case "23503":
                    return Err(547, 16, "The statement conflicted with the FOREIGN KEY constraint \"" + (e.ConstraintName ?? "") + "\". The conflict occurred in table \"dbo." + Tsql(e.TableName ?? "") + "\".");
                case "23514": return Err(547, 16, "The statement conflicted with the CHECK constraint \"" + (e.ConstraintName ?? "") + "\".");
                case "23502":
                    return Err(515, 16, "Cannot insert the value NULL into column '" + (e.ColumnName ?? "") + "', table '" + Tsql(e.TableName ?? "") + "'; column does not allow nulls. INSERT fails.");
                case "22P02":
                    {
                        Match v = Regex.Match(m, "^invalid input syntax for type (bigint|integer|smallint|numeric): \"(.*)\"$");
                        if (v.Success && v.Groups[1].Value == "numeric") return Err(8114, 16, "Error converting data type varchar to numeric.");
                        if (v.Success)
                            return Err(245, 16, "Conversion failed when converting the varchar value '" + v.Groups[2].Value + "' to data type "
                                + (v.Groups[1].Value == "integer" ? "int" : v.Groups[1].Value) + ".");
                        return Err(245, 16, "Conversion failed: " + m);
                    }
                // Here and in several cases below, SQL Server's number is kept but the PostgreSQL
                // message follows a short prefix in place of SQL Server's own wording; 102, for
                // example, is not Incorrect syntax near '...'.
                case "22003": return Err(8115, 16, "Arithmetic overflow error: " + m);
                case "22012": return Err(8134, 16, "Divide by zero error encountered.");
                case "22001": return Err(8152, 16, "String or binary data would be truncated.");
                case "21000": return Err(512, 16, "Subquery returned more than 1 value. This is not permitted when the subquery follows =, !=, <, <= , >, >= or when the subquery is used as an expression.");
                case "42704": return Err(3728, 16, "'" + Tsql(name) + "' is not a constraint or does not exist. " + m);
                case "42601": return Err(102, 15, "Incorrect syntax: " + m);
                case "42883": return Err(402, 16, "The data types in this expression are incompatible: " + m);
                case "42804": return Err(206, 16, "Operand type clash: " + m);
                case "42803": return Err(8120, 16, "Column is invalid in the select list because it is not contained in either an aggregate function or the GROUP BY clause: " + m);
                case "42702": return Err(209, 16, "Ambiguous column name '" + Tsql(name) + "'.");
                case "2BP01": return Err(3726, 16, "Could not drop object because it is referenced: " + m);
                case "3D000": return Err(911, 16, "Database '" + name + "' does not exist.");
                case "42P04": return Err(1801, 16, "Database '" + name + "' already exists.");
                case "40P01": return Err(1205, 13, "Transaction was deadlocked and has been chosen as the deadlock victim. Rerun the transaction.");
                case "57014": return Err(3617, 16, "The query was canceled.");
                // Unmapped failures come back as 50000, the number SQL Server gives a RAISERROR
                // with message text, not the number SQL Server would report for that failure.
                default: return Err(50000, 16, m);
            }
        }

        private static EngineError Err(int n, byte cls, string m)
        {
            return new EngineError { Number = n, Class = cls, Message = m };
        }

        private static string Quoted(string m)
        {
            Match x = Regex.Match(m, "\"([^\"]*)\"");
            return x.Success ? x.Groups[1].Value : "";
        }

        private static string LastPart(string s)
        {
            int i = s.LastIndexOf('.');
            return i >= 0 ? s.Substring(i + 1) : s;
        }

        private static string Tsql(string pgName)
        {
            return pgName.StartsWith("tsql_global.") ? pgName.Substring(12) : pgName;
        }
    }
}
