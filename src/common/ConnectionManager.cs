/*
 * Keeps the connection settings in the ConnectionSetting table of a packed DataSet file and
 * rebuilds SQLDB.SQL_SERVER_CONNECTION from them. LoadSetting unpacks the file and copies the
 * first row into the static ConnectionSetting fields. SaveSetting writes those fields back,
 * replacing only that table and keeping any other tables in the file. Both methods end by setting
 * the shared connection string, so ConnectionSetting and SQLDB match after either call.
 * TestConnection tries a short, unpooled connection built from the current fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace common
{
    /// <summary>
    /// خواندن و نوشتن تنظیمات اتصال (ConnectionSetting) در فایل تنظیمات (common.info، یک DataPacker)
    /// و ساختن SQLDB.SQL_SERVER_CONNECTION از آنها. جدول های دیگر فایل (مانند Users) دست نمی خورند.
    /// </summary>
    public class ConnectionManager
    {
        private const string SettingTable = "ConnectionSetting";
        private string filename;

        public ConnectionManager(string filename)
        {
            this.filename = filename;
        }

        /// <summary>
        /// خواندن تنظیمات از فایل و ساختن رشته اتصال
        /// </summary>
        public void LoadSetting()
        {
            // Throws if the file is missing or has no ConnectionSetting table or row; only row 0
            // is read.
            DataSet ds = DataPacker.UnpackData(File.ReadAllBytes(filename));
            DataRow r = ds.Tables[SettingTable].Rows[0];
            ConnectionSetting.CanUseAccess = Convert.ToBoolean(r["CanUseAccess"]);
            ConnectionSetting.CanUseSQLExpress = Convert.ToBoolean(r["CanUseSQLExpress"]);
            ConnectionSetting.CanUseSQLServer = Convert.ToBoolean(r["CanUseSQLServer"]);
            // Parses the enum name that SaveSetting writes with ToString; an unknown name throws.
            ConnectionSetting.CurrentDatabaseType = (DatabaseType)Enum.Parse(typeof(DatabaseType), r["CurrentDatabaseType"].ToString());
            ConnectionSetting.SQLServerName = r["SQLServerName"].ToString();
            ConnectionSetting.SQLServerDatabaseName = r["SQLServerDatabaseName"].ToString();
            ConnectionSetting.SQLServerUsername = r["SQLServerUsername"].ToString();
            ConnectionSetting.SQLServerPassword = r["SQLServerPassword"].ToString();
            SQLDB.SQL_SERVER_CONNECTION = GetConnectionString();
        }

        /// <summary>
        /// نوشتن تنظیمات جاری در فایل و ساختن رشته اتصال
        /// </summary>
        public void SaveSetting()
        {
            // With no file yet, a new DataSet named Common is started, so the first save creates
            // the file.
            DataSet ds = File.Exists(filename) ? DataPacker.UnpackData(File.ReadAllBytes(filename)) : new DataSet("Common");
            // Dropping the old table first keeps a single ConnectionSetting table; adding a second
            // table with the same name would throw.
            if (ds.Tables.Contains(SettingTable))
                ds.Tables.Remove(SettingTable);

            DataTable dt = new DataTable(SettingTable);
            dt.Columns.Add("CanUseAccess", typeof(bool));
            dt.Columns.Add("CanUseSQLExpress", typeof(bool));
            dt.Columns.Add("CanUseSQLServer", typeof(bool));
            dt.Columns.Add("CurrentDatabaseType", typeof(string));
            dt.Columns.Add("SQLServerName", typeof(string));
            dt.Columns.Add("SQLServerDatabaseName", typeof(string));
            dt.Columns.Add("SQLServerUsername", typeof(string));
            dt.Columns.Add("SQLServerPassword", typeof(string));
            DataRow r = dt.NewRow();
            r["CanUseAccess"] = ConnectionSetting.CanUseAccess;
            r["CanUseSQLExpress"] = ConnectionSetting.CanUseSQLExpress;
            r["CanUseSQLServer"] = ConnectionSetting.CanUseSQLServer;
            r["CurrentDatabaseType"] = ConnectionSetting.CurrentDatabaseType.ToString();
            r["SQLServerName"] = ConnectionSetting.SQLServerName;
            r["SQLServerDatabaseName"] = ConnectionSetting.SQLServerDatabaseName;
            r["SQLServerUsername"] = ConnectionSetting.SQLServerUsername;
            r["SQLServerPassword"] = ConnectionSetting.SQLServerPassword;
            dt.Rows.Add(r);
            ds.Tables.Add(dt);

            // Rewrites the whole file, with the other tables carried over unchanged.
            File.WriteAllBytes(filename, DataPacker.PackDataSet(ds));
            SQLDB.SQL_SERVER_CONNECTION = GetConnectionString();
        }

        /// <summary>
        /// آیا با تنظیمات جاری می توان به بانک وصل شد؛ اگر سروری جواب ندهد پس از چند ثانیه false
        /// </summary>
        public bool TestConnection()
        {
            SqlConnectionStringBuilder b = new SqlConnectionStringBuilder(GetConnectionString());
            // ConnectTimeout is in seconds, so an unreachable server gives false after about 3
            // seconds. With pooling off, each test opens a new connection and closes it fully.
            b.ConnectTimeout = 3;
            b.Pooling = false;
            try
            {
                using (SqlConnection conn = new SqlConnection(b.ConnectionString))
                {
                    conn.Open();
                }
                return true;
            }
            catch
            {
                // Any failure, such as a wrong server name or login, gives false instead of an
                // exception.
                return false;
            }
        }

        /// <summary>
        /// رشته اتصال با ورود SQL؛ Initial Catalog چهارمین بخش است
        /// </summary>
        private static string GetConnectionString()
        {
            // A null or blank server name falls back to the local SQLEXPRESS instance.
            string server = (ConnectionSetting.SQLServerName ?? "").Trim();
            if (server.Length == 0)
                server = ".\\SQLEXPRESS";
            // For example, database db1, user u, password p and no server give Password=p;Persist
            // Security Info=True;User ID=u;Initial Catalog=db1;Data Source=.\SQLEXPRESS.
            return "Password=" + ConnectionSetting.SQLServerPassword +
                   ";Persist Security Info=True" +
                   ";User ID=" + ConnectionSetting.SQLServerUsername +
                   ";Initial Catalog=" + ConnectionSetting.SQLServerDatabaseName +
                   ";Data Source=" + server;
        }
    }
}
