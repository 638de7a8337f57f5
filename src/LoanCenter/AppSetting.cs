using System.Windows.Forms;
using System.Data;
namespace LoanCenter
{
    /// <summary>
    /// Process-wide static settings shared by every form; any assignment changes what all later
    /// readers see.
    /// </summary>
    class AppSetting
    {
       

        /// <summary>
        /// اطلاعات مختصر پرسنل 
        /// </summary>
        public static System.Data.DataTable PersonnelBrifInfo = new System.Data.DataTable();

        /// <summary>
        /// Relative file name, so it resolves against the process working directory rather than the
        /// install folder.
        /// </summary>
        public static  string ConnStringPath="ConString";
        public static SandooghTypes SandooghType = SandooghTypes.Zaroori;
        /// <summary>
        /// Replaced wholesale by LoadConnectionString, so references held to the earlier instance
        /// go stale.
        /// </summary>
        public static ConnecString CurentConnectionString = new ConnecString();
        /// <summary>
        /// ایدی صندوق 
        /// </summary>
        public static long LoanCenterID = -1;
        /// <summary>
        /// نام صندوق
        /// </summary>
        public static string LoanCenterName = "";
        /// <summary>
        /// Both paths are fixed once at type initialization from the executable folder.
        /// </summary>
        public static string InstallPath = Application.StartupPath;
        public static string DataBasePath = Application.StartupPath;
        /// <summary>
        /// سال جاری
        /// </summary>
        public static int CurentYear = 89;
        /// <summary>
        /// ماه جاری
        /// </summary>
        public static int CurentMonth = 6;
        

        /// <summary>
        /// آخرین تاریخ پشتیبان گیری 
        /// </summary>
        public static int LastBackupDate = 0;


        /// <summary>
        /// عنوان گزارش اتیار نامه
        /// </summary>
        public static string ReportTitleForEtebar = "";




    }
}
