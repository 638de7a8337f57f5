namespace common
{
    /// <summary>
    /// تنظیمات اتصال به بانک که ConnectionManager در فایل تنظیمات می خواند و می نویسد
    /// </summary>
    public class ConnectionSetting
    {
        public static bool CanUseAccess = false;
        public static bool CanUseSQLExpress = true;
        public static bool CanUseSQLServer = true;
        public static DatabaseType CurrentDatabaseType = DatabaseType.SqlExpress;
        /// <summary>
        /// نام سرور؛ خالی یعنی SQLEXPRESS همین رایانه
        /// </summary>
        public static string SQLServerName = "";
        public static string SQLServerDatabaseName = "";
        public static string SQLServerUsername = "";
        public static string SQLServerPassword = "";
    }
}
