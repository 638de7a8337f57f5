/*
 * Starts the application: it sets the language, points the shared settings path at common.info in
 * the working directory, makes sure the database file and connection settings exist, and then
 * opens the login form. Main runs these steps in order, and the helpers work through the static
 * Common.Functions.filename, so it must be set before they run. When no connection setting exists
 * or the stored one fails its test, CreateSandooghConnection writes a default SQL Express setting
 * to that file. CheckUserFile separately fills the user list from the database's [User] table when
 * the file holds none.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace LoanCenter
{
    static class Program
    {
        public static bool Permit3Days = true;

        public static void CheckVersion()
        {
            int Go = 0;

            // Builds a year-then-month number: a four-digit year is used as is, and a shorter one
            // is taken as an offset from 1300. So year 1399 with month 5 and year 99 with month 5
            // both give 139905.
            if (AppSetting.CurentYear.ToString().Length == 4)
                Go = AppSetting.CurentYear * 100 + AppSetting.CurentMonth;
            else
                Go = (1300 + AppSetting.CurentYear) * 100 + AppSetting.CurentMonth;
        }


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {

                Application.EnableVisualStyles();
                Boolean NeedReRegisterClient = false;
                common.commonFunction.setLanguageToFarsi();
                Common.Functions.filename = Directory.GetCurrentDirectory() + "\\common.info";

                // Tested before CheckConnectionFile runs, because that call may create the file;
                // the flag therefore records whether the settings file existed at start and is
                // handed to the login form.
                NeedReRegisterClient = !File.Exists(Common.Functions.filename);
                CheckDBFiles();
                CheckConnectionFile();
                CheckDBFiles();
                InintializeVariabless();
                Application.Run(new common.frmLogin(NeedReRegisterClient));

            }
            catch (Exception ex)
            {
                MessageBox.Show("خطا!! " + ex.Message + " هم اکنون برنامه بسته می شود");
                string er = string.Empty;
                // Walks the InnerException chain and appends each source and message, so an outer
                // exception with one inner exception gives two "| Source = ..." segments.
                while (ex != null)
                {
                    er = er + "| Source = " + ex.Source + ". And Message = " + ex.Message + " |--";
                    
                    ex = ex.InnerException;
                }
            }
            finally
            {
                GC.Collect();
            }


        }

        /// <summary>
        /// Both install paths are the working directory, the same folder where the settings and
        /// database files are looked up.
        /// </summary>
        private static void InintializeVariabless()
        {
            common.vars.InstallPath = Directory.GetCurrentDirectory();
            common.PrintSetting.InstallPath = Directory.GetCurrentDirectory();

        }

        /// <summary>
        /// در صورتی که فایل کانکشن وجود نداشته باشد ایجاد می شود
        /// و در آن کانکشن سندوق قرار می داده شود و تست می شود
        /// در صورتی که تست جواب ندهد فایل فعلی با فایل سندوق عوض می شود
        /// </summary>
        public static void CheckConnectionFile()
        {
            string ProjectPath = Directory.GetCurrentDirectory();
            common.ConnectionManager cmngr = new common.ConnectionManager(Common.Functions.filename);
            if (!File.Exists(Common.Functions.filename))
            {

                CreateSandooghConnection();

            }
            else//file is exist
            {
                // An existing file is loaded and its connection tested; if the test fails, the
                // defaults are written over it.
                cmngr.LoadSetting();
                if (!cmngr.TestConnection())
                {
                    CreateSandooghConnection();

                }
                // Whether loaded or just reset, SQL Express is then allowed, and the settings are
                // saved and read back through cmngr.
                common.ConnectionSetting.CanUseSQLExpress = true;
                cmngr.SaveSetting();
                cmngr.LoadSetting();
            }
        }

        private static void CreateSandooghConnection()
        {
            common.ConnectionManager cmngrNew = new common.ConnectionManager(Common.Functions.filename);
            // Defaults: SQL Express is the current type, SQL Server is also allowed and Access is
            // disabled. SaveSetting writes them to the settings file.
            common.ConnectionSetting.CanUseAccess = false;
            common.ConnectionSetting.CanUseSQLExpress = true;
            common.ConnectionSetting.CanUseSQLServer = true;
            common.ConnectionSetting.CurrentDatabaseType = common.DatabaseType.SqlExpress;
            common.ConnectionSetting.SQLServerDatabaseName = "Taavon";
            common.ConnectionSetting.SQLServerName = "";
            common.ConnectionSetting.SQLServerPassword = "sa";
            common.ConnectionSetting.SQLServerUsername = "sa";
            cmngrNew.SaveSetting();
        }

        public static void CheckUserFile()
        {
            Boolean NeedUserListTobeExported = false;
            DataSet ds = null;
            if (!File.Exists(Common.Functions.filename))
            {
                NeedUserListTobeExported = true;
            }
            else
            {
                // UnpackData sits outside the try, so a failure to read or unpack the file reaches
                // the caller; only a missing Users table, or an error while looking it up, sets
                // the flag.
                ds = common.DataPacker.UnpackData(File.ReadAllBytes(Common.Functions.filename));

                try
                {
                    DataTable dtUsers = ds.Tables["Users"];
                    if (dtUsers == null) NeedUserListTobeExported = true;
                }
                catch { NeedUserListTobeExported = true; }
            }

            if (NeedUserListTobeExported)//باید لیست کاربران از روی دیتا بیس نمایش داده شود
            {
                // Each row of [User] is written through UserManager into the same settings file.
                common.DBAccess db = common.commonFunction.getDB(@"[User]");
                ds = db.GetDataSet();
                if (!common.commonFunction.isDataSetEmpty(ds))
                {
                    common.UserManager usrmngr = new common.UserManager(Common.Functions.filename);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Every imported user becomes a normal user with placeholder details, since the
                        // table supplies only name and password.
                        usrmngr.UpdateUser(dr["UserName"].ToString(), dr["Password"].ToString(), common.UserType.NormalUser, "نامشخص", "نامشخص");
                    }
                }
            }
        }

        /// <summary>
        /// Ensures a Data folder exists. When Data\Taavon.mdf is missing, it copies TaavonTemp.mdf
        /// from the working directory into place, overwriting if needed. If the template is absent
        /// too, nothing is copied and no error is raised.
        /// </summary>
        private static void CheckDBFiles()
        {
            string ProjectPath = Directory.GetCurrentDirectory();
            bool findir = Directory.Exists(ProjectPath + "\\Data");
            bool findb = false;
            if (findir)
                findb = File.Exists(ProjectPath + "\\Data\\Taavon.mdf");
            if (!findir)
            {
                Directory.CreateDirectory(ProjectPath + "\\Data");
            }

            if (!findb)
            {
                if (File.Exists(ProjectPath + "\\TaavonTemp.mdf"))
                {
                    File.Copy(ProjectPath + "\\TaavonTemp.mdf",
                        ProjectPath + "\\Data\\Taavon.mdf", true);
                }
            }
        }


    }
}
