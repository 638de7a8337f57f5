// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): result sets. PostgreSQL tells for each
// result column the table column it comes from (table oid, column number); from that the declared T-SQL
// type (tinyint and bit are domains) and the declared name (kept in the column comment) are told back,
// so a tinyint flag comes back as byte, a bit as bool, and SELECT * gives the names as CREATE TABLE wrote them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Npgsql;
using Npgsql.Schema;

namespace SqlServerStandIn.Engine
{
    internal sealed partial class PgSession
    {
        private uint tinyintOid, bitOid;
        private readonly Dictionary<uint, Dictionary<int, ColumnDecl>> relations = new Dictionary<uint, Dictionary<int, ColumnDecl>>();
        private int relationsVersion = -1;

        private sealed class ColumnDecl
        {
            public string Name;          // declared name
            public uint TypeOid;         // declared type (domain for tinyint/bit)
            public bool NotNull;
        }

        /// <summary>Runs a query; names = SQL Server's names of the select list (null for *, "" unnamed); aliases: see Translator.AliasNames.</summary>
        private StatementResult Query(NpgsqlCommand c, List<string> names, Dictionary<string, string> aliases = null)
        {
            StatementResult res = new StatementResult();
            ReadOnlyCollection<NpgsqlDbColumn> schema;
            List<object[]> raw = new List<object[]>();
            string sql = c.CommandText;
            List<NpgsqlParameter> parameters = c.Parameters.Select(p => p.Clone()).ToList();
            using (c)
            using (NpgsqlDataReader r = c.ExecuteReader())
            {
                schema = r.GetColumnSchema();
                while (r.Read())
                {
                    object[] row = new object[r.FieldCount];
                    r.GetValues(row);
                    raw.Add(row);
                }
            }
            LoadRelations(schema);
            int n = schema.Count;
            string[] outNames = AssignNames(schema, names, aliases);
            uint[] types = new uint[n];
            for (int i = 0; i < n; i++) types[i] = Decl(schema[i]) != null ? Decl(schema[i]).TypeOid : schema[i].TypeOID;
            ExpressionDomains(sql, parameters, types);
            res.Columns = new List<ColumnInfo>();
            Func<object, object>[] conv = new Func<object, object>[n];
            for (int i = 0; i < n; i++)
            {
                NpgsqlDbColumn col = schema[i];
                ColumnDecl decl = Decl(col);
                // Any column not traced to a declared table column is reported as nullable here.
                // SQL Server works out nullability from the expression, so, for example, a
                // constant column is reported as not null there.
                ColumnInfo info = new ColumnInfo { Name = outNames[i], Nullable = decl == null || !decl.NotNull };
                conv[i] = Describe(info, types[i], col, raw, i);
                res.Columns.Add(info);
            }
            foreach (object[] row in raw)
            {
                for (int i = 0; i < n; i++)
                    if (!(row[i] is DBNull)) row[i] = conv[i](row[i]);
                res.Rows.Add(row);
            }
            res.RecordsAffected = noCount ? -1 : raw.Count;
            return res;
        }

        /// <summary>
        /// PostgreSQL sends a domain's base type, so a computed column (UNION, CASE, ISNULL, CAST) that is tinyint or bit comes
        /// as smallint; its type is asked with pg_typeof over the same query, which is planned and not run.
        /// </summary>
        private void ExpressionDomains(string sql, List<NpgsqlParameter> parameters, uint[] types)
        {
            List<int> ask = Enumerable.Range(0, types.Length).Where(i => types[i] == 21).ToList();   // 21: int2
            if (ask.Count == 0 || (tinyintOid == 0 && bitOid == 0)) return;
            string q = "SELECT " + string.Join(", ", ask.Select(i => "pg_typeof(\"tsql_d\".\"c" + i + "\")::oid")) + " FROM (VALUES (1)) AS \"tsql_one\" LEFT JOIN ("
                + sql + ") AS \"tsql_d\" (" + string.Join(", ", Enumerable.Range(0, types.Length).Select(i => "\"c" + i + "\"")) + ") ON false";
            if (inTransaction) Command("SAVEPOINT tsql_types");
            try
            {
                using (NpgsqlCommand c = new NpgsqlCommand(q, conn))
                {
                    foreach (NpgsqlParameter p in parameters) c.Parameters.Add(p);
                    using (NpgsqlDataReader r = c.ExecuteReader())
                        if (r.Read())
                            for (int k = 0; k < ask.Count; k++) types[ask[k]] = (uint)r.GetValue(k);
                }
                if (inTransaction) Command("RELEASE SAVEPOINT tsql_types");
            }
            catch (PostgresException)
            {
                if (inTransaction) { Command("ROLLBACK TO SAVEPOINT tsql_types"); Command("RELEASE SAVEPOINT tsql_types"); }
            }
        }

        private ColumnDecl Decl(NpgsqlDbColumn col)
        {
            Dictionary<int, ColumnDecl> rel;
            ColumnDecl d;
            if (col.TableOID != 0 && col.ColumnAttributeNumber.HasValue && relations.TryGetValue(col.TableOID, out rel)
                && rel.TryGetValue(col.ColumnAttributeNumber.Value, out d)) return d;
            return null;
        }

        private void LoadRelations(ReadOnlyCollection<NpgsqlDbColumn> schema)
        {
            if (relationsVersion != engine.SchemaVersion)
            {
                relations.Clear();
                relationsVersion = engine.SchemaVersion;
            }
            List<uint> missing = schema.Where(s => s.TableOID != 0 && !relations.ContainsKey(s.TableOID)).Select(s => s.TableOID).Distinct().ToList();
            if (missing.Count == 0) return;
            using (NpgsqlCommand c = new NpgsqlCommand(
                "SELECT attrelid, attnum, coalesce(col_description(attrelid, attnum), attname::text), atttypid, attnotnull FROM pg_attribute WHERE attrelid = ANY($1) AND attnum > 0", conn))
            {
                c.Parameters.Add(new NpgsqlParameter { Value = missing.ToArray(), DataTypeName = "oid[]" });
                foreach (uint m in missing) relations[m] = new Dictionary<int, ColumnDecl>();
                using (NpgsqlDataReader r = c.ExecuteReader())
                    while (r.Read())
                        relations[(uint)r.GetValue(0)][(short)r.GetValue(1)] =
                            new ColumnDecl { Name = r.GetString(2), TypeOid = (uint)r.GetValue(3), NotNull = r.GetBoolean(4) };
            }
        }

        /// <summary>Result column names: SQL Server's name for each select-list item; the declared name for columns of *.</summary>
        private string[] AssignNames(ReadOnlyCollection<NpgsqlDbColumn> schema, List<string> names, Dictionary<string, string> aliases)
        {
            int n = schema.Count;
            string[] result = new string[n];
            int stars = names.Count(x => x == null);
            int fixedCount = names.Count - stars;
            int i = 0;
            for (int k = 0; k < names.Count && i < n; k++)
            {
                if (names[k] != null) { result[i] = names[k]; i++; continue; }
                // a * takes the columns up to those of the items after it; several stars split by table
                int remainingFixed = names.Skip(k + 1).Count(x => x != null);
                int remainingStars = names.Skip(k + 1).Count(x => x == null);
                int end = n - remainingFixed;
                uint table = schema[i].TableOID;
                int j = i;
                while (j < end)
                {
                    if (remainingStars > 0 && j > i && schema[j].TableOID != table) break;
                    result[j] = StarName(schema[j], aliases);
                    j++;
                }
                i = j;
            }
            for (; i < n; i++) result[i] = StarName(schema[i], aliases);
            if (names.Count == 0)
                for (int k = 0; k < n; k++) result[k] = StarName(schema[k], aliases);
            for (int k = 0; k < n; k++) if (result[k] == "?column?") result[k] = "";
            return result;
        }

        /// <summary>The name of a column of *: the declared name of its table column, unless a derived table renamed it (alias as written).</summary>
        private string StarName(NpgsqlDbColumn col, Dictionary<string, string> aliases)
        {
            ColumnDecl d = Decl(col);
            string alias;
            if (d != null && string.Equals(d.Name, col.ColumnName, StringComparison.OrdinalIgnoreCase)) return d.Name;
            if (aliases != null && aliases.TryGetValue(col.ColumnName, out alias)) return alias;
            return d != null ? d.Name : col.ColumnName;
        }

        /// <summary>Fills the type of a result column and returns the conversion of its values.</summary>
        private Func<object, object> Describe(ColumnInfo info, uint typeOid, NpgsqlDbColumn col, List<object[]> rows, int index)
        {
            if (typeOid == tinyintOid && tinyintOid != 0) { info.Type = typeof(byte); return v => Convert.ToByte(v); }
            if (typeOid == bitOid && bitOid != 0) { info.Type = typeof(bool); return v => v is bool ? v : (object)(Convert.ToInt64(v) != 0); }
            string t = col.DataTypeName ?? "";
            int paren = t.IndexOf('(');
            string bare = paren >= 0 ? t.Substring(0, paren).Trim() : t;
            switch (bare)
            {
                case "bigint": info.Type = typeof(long); return v => v;
                case "integer": info.Type = typeof(int); return v => v;
                case "smallint": info.Type = typeof(short); return v => v;
                case "boolean": info.Type = typeof(bool); return v => v;
                case "double precision": info.Type = typeof(double); return v => v;
                case "real": info.Type = typeof(float); return v => v;
                case "numeric":
                    info.Type = typeof(decimal);
                    if (col.NumericPrecision.HasValue && col.NumericPrecision.Value > 0)
                    {
                        info.Precision = (byte)Math.Min(38, col.NumericPrecision.Value);
                        info.Scale = (byte)Math.Min(info.Precision, col.NumericScale ?? 0);
                    }
                    else
                    {
                        int scale = 0;
                        foreach (object[] r in rows)
                            if (r[index] is decimal) scale = Math.Max(scale, (decimal.GetBits((decimal)r[index])[3] >> 16) & 0xFF);
                        info.Precision = 38;
                        info.Scale = (byte)Math.Min(scale, 18);
                    }
                    byte sc = info.Scale;
                    return v => Math.Round(Convert.ToDecimal(v), sc, MidpointRounding.AwayFromZero);
                case "character varying": case "character": case "text": case "name": case "unknown": case "\"char\"":
                    info.Type = typeof(string);
                    info.MaxLength = (bare != "text" && col.ColumnSize.HasValue && col.ColumnSize.Value > 0) ? col.ColumnSize.Value : -1;
                    return v => v.ToString();
                case "timestamp without time zone": case "timestamp with time zone": case "date":
                    info.Type = typeof(DateTime); return v => v is DateTime ? v : Convert.ToDateTime(v);
                case "bytea": info.Type = typeof(byte[]); return v => v;
                case "uuid": info.Type = typeof(Guid); return v => v;
                case "oid": info.Type = typeof(long); return v => Convert.ToInt64(v);
                default:
                    info.Type = typeof(string); return v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
