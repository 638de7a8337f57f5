namespace common
{
    /// <summary>
    /// رشته اتصال جاری به SQL Server که ConnectionManager از تنظیمات می سازد
    /// (بخش چهارم آن، بعد از تقسیم با ';'، Initial Catalog است)
    /// </summary>
    public class SQLDB
    {
        public static string SQL_SERVER_CONNECTION = "";
    }
}
