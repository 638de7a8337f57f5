// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): the objects that each PostgreSQL database
// gets so that translated T-SQL runs there: T-SQL types PostgreSQL lacks (tinyint, bit), T-SQL's implicit
// conversions (operators and assignment casts), SUM/AVG that keep T-SQL's result types, a few T-SQL
// functions, and the catalog views the code reads (sys.*, sysobjects, INFORMATION_SCHEMA, master's sysdatabases).
// Object names in these views are the declared names kept in comments (see Translator), compared
// case-insensitively as in SQL Server.
using System.Text;

namespace SqlServerStandIn.Engine
{
    internal static class CompatSql
    {
        public const int Version = 4;

        public static string Script()
        {
            StringBuilder sb = new StringBuilder();
            // object_id ignores its second argument, so a type such as 'U' does not narrow the
            // match as it does in SQL Server. tsql_bit has no check, so a stored 2 stays 2, while
            // a SQL Server bit column keeps any nonzero value as 1.
            sb.Append(@"
CREATE SCHEMA IF NOT EXISTS tsql_meta;
CREATE TABLE IF NOT EXISTS tsql_meta.version (v int NOT NULL);
CREATE TABLE IF NOT EXISTS tsql_meta.defaults (relid oid NOT NULL, attnum int2 NOT NULL, name text NOT NULL);
CREATE SCHEMA IF NOT EXISTS sys;
CREATE SCHEMA IF NOT EXISTS tsql_information_schema;
CREATE SCHEMA IF NOT EXISTS tsql_global;
DO $$ BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_collation WHERE collname = 'tsql_ci') THEN
    CREATE COLLATION public.tsql_ci (provider = icu, locale = 'und-u-ks-level2', deterministic = false);
  END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'tinyint' AND typnamespace = 'public'::regnamespace) THEN
    CREATE DOMAIN public.tinyint AS smallint CHECK (VALUE BETWEEN 0 AND 255);
  END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'tsql_bit' AND typnamespace = 'public'::regnamespace) THEN
    CREATE DOMAIN public.tsql_bit AS smallint;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = 'text'::regtype AND oprright = 'text'::regtype) THEN
    CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
  END IF;
END $$;

-- T-SQL's SUM and AVG of integers keep an integer type (SUM(bigint) is bigint, AVG truncates).
CREATE OR REPLACE AGGREGATE public.sum(int8) (SFUNC = int8pl, STYPE = int8);
CREATE OR REPLACE AGGREGATE public.sum(int4) (SFUNC = int4pl, STYPE = int4);
CREATE OR REPLACE FUNCTION public.tsql_sum_i2(int4, int2) RETURNS int4 LANGUAGE sql IMMUTABLE
  AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE coalesce($1, 0) + $2 END';
CREATE OR REPLACE AGGREGATE public.sum(int2) (SFUNC = public.tsql_sum_i2, STYPE = int4);
CREATE OR REPLACE FUNCTION public.tsql_avg_acc(int8[], int8) RETURNS int8[] LANGUAGE sql IMMUTABLE
  AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE ARRAY[coalesce($1[1], 0) + $2, coalesce($1[2], 0) + 1] END';
CREATE OR REPLACE FUNCTION public.tsql_avg_acc(int8[], int4) RETURNS int8[] LANGUAGE sql IMMUTABLE
  AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE ARRAY[coalesce($1[1], 0) + $2, coalesce($1[2], 0) + 1] END';
CREATE OR REPLACE FUNCTION public.tsql_avg_acc(int8[], int2) RETURNS int8[] LANGUAGE sql IMMUTABLE
  AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE ARRAY[coalesce($1[1], 0) + $2, coalesce($1[2], 0) + 1] END';
CREATE OR REPLACE FUNCTION public.tsql_avg_fin8(int8[]) RETURNS int8 LANGUAGE sql IMMUTABLE
  AS 'SELECT CASE WHEN $1[2] IS NULL OR $1[2] = 0 THEN NULL ELSE $1[1] / $1[2] END';
CREATE OR REPLACE FUNCTION public.tsql_avg_fin4(int8[]) RETURNS int4 LANGUAGE sql IMMUTABLE
  AS 'SELECT CASE WHEN $1[2] IS NULL OR $1[2] = 0 THEN NULL ELSE ($1[1] / $1[2])::int4 END';
CREATE OR REPLACE AGGREGATE public.avg(int8) (SFUNC = public.tsql_avg_acc, STYPE = int8[], FINALFUNC = public.tsql_avg_fin8);
CREATE OR REPLACE AGGREGATE public.avg(int4) (SFUNC = public.tsql_avg_acc, STYPE = int8[], FINALFUNC = public.tsql_avg_fin4);
CREATE OR REPLACE AGGREGATE public.avg(int2) (SFUNC = public.tsql_avg_acc, STYPE = int8[], FINALFUNC = public.tsql_avg_fin4);

-- CAST(x AS int) truncates in T-SQL; PostgreSQL rounds.
CREATE OR REPLACE FUNCTION public.tsql_trunc(numeric) RETURNS numeric LANGUAGE sql IMMUTABLE STRICT AS 'SELECT trunc($1)';
CREATE OR REPLACE FUNCTION public.tsql_trunc(float8) RETURNS float8 LANGUAGE sql IMMUTABLE STRICT AS 'SELECT trunc($1)';
CREATE OR REPLACE FUNCTION public.tsql_trunc(int8) RETURNS int8 LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1';
CREATE OR REPLACE FUNCTION public.tsql_trunc(int4) RETURNS int4 LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1';
CREATE OR REPLACE FUNCTION public.tsql_trunc(int2) RETURNS int2 LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1';
CREATE OR REPLACE FUNCTION public.tsql_trunc(text) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1';

-- ISNULL(x, literal): the type of x, a domain (tinyint, bit) too; COALESCE would give the domain's base type.
CREATE OR REPLACE FUNCTION public.tsql_isnull(anyelement, anyelement) RETURNS anyelement LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';

-- T-SQL functions that PostgreSQL lacks.
CREATE OR REPLACE FUNCTION public.str(float8, int4 DEFAULT 10, int4 DEFAULT 0) RETURNS varchar LANGUAGE sql IMMUTABLE STRICT AS $f$
  SELECT CASE WHEN length(s) > $2 THEN repeat('*', $2) ELSE lpad(s, $2) END
  FROM (SELECT round($1::numeric, least(greatest($3, 0), 16))::text AS s) x $f$;
CREATE OR REPLACE FUNCTION public.parsename(text, int4) RETURNS varchar LANGUAGE sql IMMUTABLE STRICT AS $f$
  SELECT CASE WHEN n > 4 OR $2 < 1 OR $2 > n THEN NULL ELSE nullif(p[n - $2 + 1], '') END
  FROM (SELECT string_to_array($1 COLLATE ""default"", '.') AS p, array_length(string_to_array($1 COLLATE ""default"", '.'), 1) AS n) x $f$;
CREATE OR REPLACE FUNCTION public.stuff(text, int4, int4, text) RETURNS text LANGUAGE sql IMMUTABLE AS $f$
  SELECT CASE WHEN $1 IS NULL OR $2 IS NULL OR $3 IS NULL OR $2 < 1 OR $2 > length($1) OR $3 < 0 THEN NULL
              ELSE overlay($1 PLACING coalesce($4, '') FROM $2 FOR $3) END $f$;
CREATE OR REPLACE FUNCTION public.charindex(text, text, int4 DEFAULT 1) RETURNS int4 LANGUAGE sql IMMUTABLE STRICT AS $f$
  SELECT CASE WHEN p = 0 THEN 0 ELSE p + greatest($3, 1) - 1 END
  FROM (SELECT strpos(substr($2, greatest($3, 1)) COLLATE ""default"", $1) AS p) x $f$;
-- Object names: brackets, schema and database parts go; names are folded to lower case as the translator does.
CREATE OR REPLACE FUNCTION public.tsql_objname(text) RETURNS text LANGUAGE sql IMMUTABLE STRICT AS $f$
  SELECT lower(regexp_replace(replace(replace(replace($1, '[', ''), ']', ''), '""', ''), '^.*\.', '')) $f$;
CREATE OR REPLACE FUNCTION public.object_id(text, text DEFAULT NULL) RETURNS int4 LANGUAGE sql STABLE AS $f$
  SELECT coalesce(
    (SELECT c.oid::int4 FROM pg_class c WHERE c.relname = public.tsql_objname($1) AND c.relkind IN ('r', 'v', 'p')
        AND c.relnamespace IN ('public'::regnamespace, 'tsql_global'::regnamespace, coalesce(pg_my_temp_schema(), 0)) LIMIT 1),
    (SELECT k.oid::int4 FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid
       WHERE k.conname = public.tsql_objname($1) AND c.relnamespace = 'public'::regnamespace LIMIT 1),
    (SELECT t.oid::int4 FROM pg_trigger t WHERE NOT t.tgisinternal AND t.tgname = public.tsql_objname($1) LIMIT 1)) $f$;
CREATE OR REPLACE FUNCTION public.tsql_typename(oid, int4) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT CASE t.typname WHEN 'int8' THEN 'bigint' WHEN 'int4' THEN 'int' WHEN 'int2' THEN 'smallint'
    WHEN 'tinyint' THEN 'tinyint' WHEN 'tsql_bit' THEN 'bit' WHEN 'numeric' THEN 'decimal' WHEN 'float8' THEN 'float'
    WHEN 'float4' THEN 'real' WHEN 'varchar' THEN 'nvarchar' WHEN 'text' THEN 'nvarchar' WHEN 'bpchar' THEN 'nchar'
    WHEN 'timestamp' THEN 'datetime' WHEN 'date' THEN 'date' WHEN 'bytea' THEN 'varbinary' WHEN 'uuid' THEN 'uniqueidentifier'
    WHEN 'bool' THEN 'bit' ELSE t.typname END
  FROM pg_type t WHERE t.oid = $1 $f$;
CREATE OR REPLACE FUNCTION public.tsql_declname(oid, int2) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT coalesce(col_description($1, $2), (SELECT attname FROM pg_attribute WHERE attrelid = $1 AND attnum = $2)::text) $f$;
CREATE OR REPLACE FUNCTION public.tsql_relname(oid) RETURNS text LANGUAGE sql STABLE AS $f$
  SELECT coalesce(obj_description($1, 'pg_class'), (SELECT relname FROM pg_class WHERE oid = $1)::text) $f$;
");
            // T-SQL compares numbers with strings by converting the string: operators for each pair.
            string[] nums = { "int2", "int4", "int8", "numeric" };
            string[][] ops = { new[] { "=", "eq" }, new[] { "<>", "ne" }, new[] { "<", "lt" }, new[] { ">", "gt" }, new[] { "<=", "le" }, new[] { ">=", "ge" } };
            string[][] mirror = { new[] { "=", "=" }, new[] { "<>", "<>" }, new[] { "<", ">" }, new[] { ">", "<" }, new[] { "<=", ">=" }, new[] { ">=", "<=" } };
            sb.Append("DO $$ BEGIN\n");
            for (int n = 0; n < nums.Length; n++)
            {
                for (int o = 0; o < ops.Length; o++)
                {
                    string num = nums[n], op = ops[o][0], name = ops[o][1];
                    sb.Append("CREATE OR REPLACE FUNCTION public.tsql_" + name + "_" + num + "_text(" + num + ", text) RETURNS bool LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1 " + op + " $2::" + num + "';\n");
                    sb.Append("CREATE OR REPLACE FUNCTION public.tsql_" + name + "_text_" + num + "(text, " + num + ") RETURNS bool LANGUAGE sql IMMUTABLE STRICT AS 'SELECT $1::" + num + " " + op + " $2';\n");
                    sb.Append("IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '" + op + "' AND oprleft = '" + num + "'::regtype AND oprright = 'text'::regtype) THEN\n");
                    sb.Append("  CREATE OPERATOR public." + op + " (LEFTARG = " + num + ", RIGHTARG = text, FUNCTION = public.tsql_" + name + "_" + num + "_text);\n");
                    sb.Append("  CREATE OPERATOR public." + op + " (LEFTARG = text, RIGHTARG = " + num + ", FUNCTION = public.tsql_" + name + "_text_" + num + ");\n");
                    sb.Append("END IF;\n");
                }
            }
            // number + string is a number in T-SQL: the string is converted when the row is computed ('' is 0 for int and float).
            // plpgsql, so that PostgreSQL does not convert a constant string already when the statement is made.
            string[] addNums = { "int2", "int4", "int8", "numeric", "float8" };
            foreach (string num in addNums)
            {
                string conv = num == "numeric" ? "$2::numeric" : "(CASE WHEN btrim($2) = '' THEN '0' ELSE $2 END)::" + num;
                string conv1 = conv.Replace("$2", "$1");
                sb.Append("CREATE OR REPLACE FUNCTION public.tsql_add_" + num + "_text(" + num + ", text) RETURNS " + num + " LANGUAGE plpgsql IMMUTABLE STRICT AS $f$ BEGIN RETURN $1 + " + conv + "; END $f$;\n");
                sb.Append("CREATE OR REPLACE FUNCTION public.tsql_add_text_" + num + "(text, " + num + ") RETURNS " + num + " LANGUAGE plpgsql IMMUTABLE STRICT AS $f$ BEGIN RETURN " + conv1 + " + $2; END $f$;\n");
                sb.Append("IF NOT EXISTS (SELECT 1 FROM pg_operator WHERE oprname = '+' AND oprleft = '" + num + "'::regtype AND oprright = 'text'::regtype) THEN\n");
                sb.Append("  CREATE OPERATOR public.+ (LEFTARG = " + num + ", RIGHTARG = text, FUNCTION = public.tsql_add_" + num + "_text);\n");
                sb.Append("  CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = " + num + ", FUNCTION = public.tsql_add_text_" + num + ");\n");
                sb.Append("END IF;\n");
            }
            // Strings stored into number columns (INSERT/UPDATE) are converted as T-SQL does.
            string[] strs = { "text", "varchar", "bpchar" };
            string[] targets = { "int2", "int4", "int8", "numeric", "float8", "float4" };
            foreach (string s in strs)
                foreach (string t in targets)
                    sb.Append("IF NOT EXISTS (SELECT 1 FROM pg_cast WHERE castsource = '" + s + "'::regtype AND casttarget = '" + t + "'::regtype) THEN\n" +
                              "  CREATE CAST (" + s + " AS " + t + ") WITH INOUT AS ASSIGNMENT;\nEND IF;\n");
            sb.Append("END $$;\n");
            // sys.extended_properties never returns rows here, unlike SQL Server, which lists the
            // extended properties it stores. Named DEFAULT constraints show in sys.objects with
            // object_id 0 rather than an id of their own.
            sb.Append(@"
-- Catalog views. object_id = PostgreSQL oid; names are the declared names, compared case-insensitively.
CREATE OR REPLACE VIEW sys.tables AS
  SELECT public.tsql_relname(c.oid) COLLATE public.tsql_ci AS name, c.oid::int4 AS object_id, 1 AS schema_id,
         'U'::varchar(2) AS type, 'USER_TABLE'::varchar(60) AS type_desc, 0::int4 AS parent_object_id
  FROM pg_class c WHERE c.relkind IN ('r', 'p') AND c.relnamespace = 'public'::regnamespace;
CREATE OR REPLACE VIEW sys.views AS
  SELECT public.tsql_relname(c.oid) COLLATE public.tsql_ci AS name, c.oid::int4 AS object_id, 1 AS schema_id,
         'V'::varchar(2) AS type, 'VIEW'::varchar(60) AS type_desc, 0::int4 AS parent_object_id
  FROM pg_class c WHERE c.relkind = 'v' AND c.relnamespace = 'public'::regnamespace;
CREATE OR REPLACE VIEW sys.columns AS
  SELECT a.attrelid::int4 AS object_id, public.tsql_declname(a.attrelid, a.attnum) COLLATE public.tsql_ci AS name,
         a.attnum::int4 AS column_id, public.tsql_typename(a.atttypid, a.atttypmod) AS type_name,
         (CASE WHEN a.attnotnull THEN 0 ELSE 1 END)::public.tsql_bit AS is_nullable,
         (CASE WHEN a.attidentity <> '' THEN 1 ELSE 0 END)::public.tsql_bit AS is_identity,
         (CASE WHEN t.typname IN ('varchar', 'bpchar') AND a.atttypmod > 0 THEN (a.atttypmod - 4) * 2
               WHEN t.typname IN ('text', 'bytea') THEN -1 ELSE t.typlen END)::int2 AS max_length
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_type t ON t.oid = a.atttypid
  WHERE a.attnum > 0 AND NOT a.attisdropped AND c.relkind IN ('r', 'p', 'v') AND c.relnamespace = 'public'::regnamespace;
CREATE OR REPLACE VIEW sys.foreign_keys AS
  SELECT k.conname::text COLLATE public.tsql_ci AS name, k.oid::int4 AS object_id, k.conrelid::int4 AS parent_object_id,
         k.confrelid::int4 AS referenced_object_id, 'F'::varchar(2) AS type, 'FOREIGN_KEY_CONSTRAINT'::varchar(60) AS type_desc
  FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid WHERE k.contype = 'f' AND c.relnamespace = 'public'::regnamespace;
CREATE OR REPLACE VIEW sys.key_constraints AS
  SELECT k.conname::text COLLATE public.tsql_ci AS name, k.oid::int4 AS object_id, k.conrelid::int4 AS parent_object_id,
         (CASE k.contype WHEN 'p' THEN 'PK' ELSE 'UQ' END)::varchar(2) AS type,
         (CASE k.contype WHEN 'p' THEN 'PRIMARY_KEY_CONSTRAINT' ELSE 'UNIQUE_CONSTRAINT' END)::varchar(60) AS type_desc
  FROM pg_constraint k JOIN pg_class c ON c.oid = k.conrelid WHERE k.contype IN ('p', 'u') AND c.relnamespace = 'public'::regnamespace;
CREATE OR REPLACE VIEW sys.objects AS
  SELECT name, object_id, schema_id, type, type_desc, parent_object_id FROM sys.tables
  UNION ALL SELECT name, object_id, schema_id, type, type_desc, parent_object_id FROM sys.views
  UNION ALL SELECT name, object_id, 1, type, type_desc, parent_object_id FROM sys.foreign_keys
  UNION ALL SELECT name, object_id, 1, type, type_desc, parent_object_id FROM sys.key_constraints
  UNION ALL SELECT t.tgname::text COLLATE public.tsql_ci, t.oid::int4, 1, 'TR'::varchar(2), 'SQL_TRIGGER'::varchar(60), t.tgrelid::int4
    FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid WHERE NOT t.tgisinternal AND c.relnamespace = 'public'::regnamespace
  UNION ALL SELECT d.name COLLATE public.tsql_ci, 0, 1, 'D'::varchar(2), 'DEFAULT_CONSTRAINT'::varchar(60), d.relid::int4 FROM tsql_meta.defaults d;
CREATE OR REPLACE VIEW sys.sysobjects AS
  SELECT name, object_id AS id, type::varchar(2) AS xtype, type::varchar(2) AS type, parent_object_id AS parent_obj, 1 AS uid
  FROM sys.objects;
CREATE OR REPLACE VIEW sys.triggers AS
  SELECT name, object_id, parent_object_id, type, type_desc FROM sys.objects WHERE type = 'TR';
CREATE OR REPLACE VIEW sys.extended_properties AS
  SELECT 1::int2 AS class, 0::int4 AS major_id, 0::int4 AS minor_id, ''::text COLLATE public.tsql_ci AS name, ''::text AS value WHERE false;
CREATE OR REPLACE VIEW sys.sysdatabases AS
  SELECT d.datname::text COLLATE public.tsql_ci AS name, d.oid::int4 AS dbid FROM pg_database d WHERE NOT d.datistemplate;
CREATE OR REPLACE VIEW sys.databases AS
  SELECT name, dbid AS database_id FROM sys.sysdatabases;
CREATE OR REPLACE VIEW tsql_information_schema.tables AS
  SELECT current_database()::text AS table_catalog, 'dbo'::text COLLATE public.tsql_ci AS table_schema,
         public.tsql_relname(c.oid) COLLATE public.tsql_ci AS table_name,
         (CASE WHEN c.relkind = 'v' THEN 'VIEW' ELSE 'BASE TABLE' END)::varchar(10) COLLATE public.tsql_ci AS table_type
  FROM pg_class c WHERE c.relkind IN ('r', 'p', 'v') AND c.relnamespace = 'public'::regnamespace;
CREATE OR REPLACE VIEW tsql_information_schema.columns AS
  SELECT current_database()::text AS table_catalog, 'dbo'::text COLLATE public.tsql_ci AS table_schema,
         public.tsql_relname(c.oid) COLLATE public.tsql_ci AS table_name,
         public.tsql_declname(a.attrelid, a.attnum) COLLATE public.tsql_ci AS column_name, a.attnum::int4 AS ordinal_position,
         pg_get_expr(d.adbin, d.adrelid) AS column_default,
         (CASE WHEN a.attnotnull THEN 'NO' ELSE 'YES' END)::varchar(3) AS is_nullable,
         public.tsql_typename(a.atttypid, a.atttypmod) AS data_type,
         (CASE WHEN a.atttypmod > 4 AND t.typname IN ('varchar', 'bpchar') THEN a.atttypmod - 4 WHEN t.typname = 'text' THEN -1 END)::int4 AS character_maximum_length,
         (CASE WHEN t.typname = 'numeric' AND a.atttypmod > 4 THEN ((a.atttypmod - 4) >> 16) WHEN t.typname = 'int8' THEN 19 WHEN t.typname = 'int4' THEN 10 WHEN t.typname = 'int2' THEN 5 END)::int2 AS numeric_precision,
         (CASE WHEN t.typname = 'numeric' AND a.atttypmod > 4 THEN ((a.atttypmod - 4) & 65535) WHEN t.typname IN ('int8', 'int4', 'int2') THEN 0 END)::int4 AS numeric_scale
  FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_type t ON t.oid = a.atttypid
       LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum
  WHERE a.attnum > 0 AND NOT a.attisdropped AND c.relkind IN ('r', 'p', 'v') AND c.relnamespace = 'public'::regnamespace
   ;
DELETE FROM tsql_meta.version;
INSERT INTO tsql_meta.version VALUES (" + Version + @");
");
            return sb.ToString();
        }
    }
}
