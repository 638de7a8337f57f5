// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): the engine. Each SQL Server database is
// one PostgreSQL database (name folded to lower case). A database is prepared once per run with the objects
// of CompatSql; the template database (Settings.TemplateDatabase) is created from Settings.TemplateScript,
// run through this engine, when PostgreSQL does not have it yet; master/tempdb/model/msdb are created empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Npgsql;

namespace SqlServerStandIn.Engine
{
    public sealed class PgEngine : IEngine
    {
        private readonly Settings settings;
        private readonly object initLock = new object();
        private readonly HashSet<string> prepared = new HashSet<string>();
        private int schemaVersion;

        public PgEngine(Settings settings)
        {
            this.settings = settings;
        }

        /// <summary>Changes whenever a session changes a table or view definition (sessions keep column metadata until then).</summary>
        internal int SchemaVersion { get { return Volatile.Read(ref schemaVersion); } }
        internal void SchemaChanged() { Interlocked.Increment(ref schemaVersion); }

        public ISession Open(string user, string password, string database)
        {
            string db = string.IsNullOrEmpty(database) ? settings.TemplateDatabase : database;
            if (!Prepare(db, false))
                throw new EngineException(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.");
            return new PgSession(this, db);
        }

        internal static string PgName(string database)
        {
            return database.ToLowerInvariant();
        }

        internal string ConnectionString(string pgName)
        {
            NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder(settings.PostgresConnection);
            b.Database = pgName;
            b.SearchPath = "public,pg_catalog";
            b.Pooling = false;
            b.CommandTimeout = 0;
            b.ApplicationName = "sqlserver-standin";
            b.IncludeErrorDetail = true;
            return b.ConnectionString;
        }

        private string AdminConnectionString()
        {
            NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder(settings.PostgresConnection);
            b.Database = "postgres";
            b.Pooling = false;
            return b.ConnectionString;
        }

        private static bool IsSystemDatabase(string db)
        {
            string n = db.ToLowerInvariant();
            return n == "master" || n == "tempdb" || n == "model" || n == "msdb";
        }

        /// <summary>Makes sure the database exists (creating master etc. and the template database; others only when create) and carries the compat objects.</summary>
        internal bool Prepare(string db, bool create)
        {
            string pg = PgName(db);
            lock (initLock)
            {
                if (prepared.Contains(pg)) return true;
                using (NpgsqlConnection admin = new NpgsqlConnection(AdminConnectionString()))
                {
                    admin.Open();
                    if (!Exists(admin, pg))
                    {
                        bool template = string.Equals(db, settings.TemplateDatabase, StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(settings.TemplateScript);
                        if (template) CreateFromTemplate(admin, db);
                        else if (create || IsSystemDatabase(db)) CreateEmpty(admin, pg);
                        else return false;
                    }
                }
                InstallCompat(pg);
                prepared.Add(pg);
                return true;
            }
        }

        /// <summary>CREATE DATABASE: error 1801 when it exists.</summary>
        internal void CreateDatabase(string db)
        {
            lock (initLock)
            {
                using (NpgsqlConnection admin = new NpgsqlConnection(AdminConnectionString()))
                {
                    admin.Open();
                    if (Exists(admin, PgName(db))) throw new EngineException(1801, "Database '" + db + "' already exists. Choose a different database name.");
                    CreateEmpty(admin, PgName(db));
                }
                InstallCompat(PgName(db));
                prepared.Add(PgName(db));
            }
        }

        internal bool DatabaseExists(string db)
        {
            using (NpgsqlConnection admin = new NpgsqlConnection(AdminConnectionString()))
            {
                admin.Open();
                return Exists(admin, PgName(db));
            }
        }

        private static bool Exists(NpgsqlConnection admin, string pg)
        {
            using (NpgsqlCommand c = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", admin))
            {
                c.Parameters.Add(new NpgsqlParameter { Value = pg });
                return c.ExecuteScalar() != null;
            }
        }

        private static void CreateEmpty(NpgsqlConnection admin, string pg)
        {
            // ICU root collation: text sorts as in SQL Server's Unicode collations (letters of Persian in alphabet order).
            string sql = "CREATE DATABASE \"" + pg.Replace("\"", "\"\"") + "\" TEMPLATE template0 ENCODING 'UTF8' LOCALE 'C.UTF-8' LOCALE_PROVIDER icu ICU_LOCALE 'und'";
            using (NpgsqlCommand c = new NpgsqlCommand(sql, admin)) c.ExecuteNonQuery();
        }

        private void InstallCompat(string pg)
        {
            NpgsqlConnectionStringBuilder b = new NpgsqlConnectionStringBuilder(settings.PostgresConnection);
            b.Database = pg;
            b.Pooling = false;
            using (NpgsqlConnection c = new NpgsqlConnection(b.ConnectionString))
            {
                c.Open();
                using (NpgsqlCommand q = new NpgsqlCommand("SELECT v FROM tsql_meta.version", c))
                {
                    try
                    {
                        object v = q.ExecuteScalar();
                        if (v != null && Convert.ToInt32(v) >= CompatSql.Version) return;
                    }
                    catch (PostgresException) { }
                }
                using (NpgsqlCommand s = new NpgsqlCommand(CompatSql.Script(), c)) s.ExecuteNonQuery();
            }
        }

        /// <summary>Runs the template script on a database of a temporary name, then renames it, so a half-made database never carries the real name.</summary>
        private void CreateFromTemplate(NpgsqlConnection admin, string db)
        {
            string pg = PgName(db);
            string tmp = pg + "_tsql_init";
            using (NpgsqlCommand c = new NpgsqlCommand("DROP DATABASE IF EXISTS \"" + tmp + "\"", admin)) c.ExecuteNonQuery();
            CreateEmpty(admin, tmp);
            InstallCompat(tmp);
            string script = File.ReadAllText(settings.TemplateScript);
            using (PgSession s = new PgSession(this, db, tmp))
            {
                foreach (StatementResult r in s.ExecuteBatch(script, null))
                    if (r.Error != null)
                        Console.Error.WriteLine("template " + settings.TemplateScript + ": error " + r.Error.Number + ": " + r.Error.Message);
            }
            using (NpgsqlCommand c = new NpgsqlCommand("ALTER DATABASE \"" + tmp + "\" RENAME TO \"" + pg.Replace("\"", "\"\"") + "\"", admin)) c.ExecuteNonQuery();
            Console.Error.WriteLine("database " + db + " created from " + settings.TemplateScript);
        }
    }

    /// <summary>An error with a SQL Server number, raised by the engine.</summary>
    public sealed class EngineException : Exception
    {
        public readonly int Number;
        public EngineException(int number, string message) : base(message) { Number = number; }
    }
}
