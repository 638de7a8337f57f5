using System;
using System.Data.SqlClient;
using System.IO;

namespace LoanCenter
{
    public class ConnecString
    {
        public bool IsLocal = false;
        public string ServerName = string.Empty;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public string DBName = string.Empty;
        public string FileName = string.Empty;
        public string BackupPath = string.Empty;

        public static string LoadConnectionStringText(ConnecString CoString)
        {
            if (CoString.IsLocal)
            {
                // FileName is a folder; the database file name is appended to it, so a trailing
                // backslash yields a doubled separator.
                return "Data Source=.\\SQLExpress;AttachDbFilename=" + CoString.FileName + "\\Taavon.mdf;Integrated Security=True;Connect Timeout=30;User Instance=True";
            }
            else
            {
                // Values are concatenated unescaped, so a semicolon in any field splits into extra
                // connection keywords.
                return "Data Source=" + CoString.ServerName + ";Initial Catalog=" + CoString.DBName
                    + ";Persist Security Info=True;User ID=" + 
                    CoString.UserName + ";Password=" + CoString.Password;
            }
        }


        /// <summary>
        /// بارگیری رشته اتصال از روی فایل محلی 
        /// </summary>
        /// <param name="fileName">مکان فایل</param>
        public static   ConnecString LoadConnectionString(string fileName)
        {
            // The reader is not closed if ReadToEnd throws.
            StreamReader Sr = new StreamReader(fileName);
            string data = Sr.ReadToEnd();
            Sr.Close();
            ConnecString CoString = ObjectSerialize.DeserializeObject<ConnecString>(data);
            // Loading also replaces the global current connection, not only returning the result.
            AppSetting.CurentConnectionString = CoString;
            return CoString;
        }

        /// <summary>
        /// ذخیره رشته اتصال در روی فایل محلی
        /// </summary>
        /// <param name="CoString">رشته اتصال</param>
        /// <param name="fileName">مکان فایل را مشخص می کند</param>
        public static void SaveConnectionString(ConnecString CoString,string fileName)
        {
            string data = ObjectSerialize.SerializeObject<ConnecString>(CoString);
            // StreamWriter overwrites any existing file at this path.
            StreamWriter Sw = new StreamWriter(fileName);
            Sw.Write(data);
            Sw.Close();
        }

        /// <summary>
        /// تست ارتباط با یک بانک را انجام می دهد
        /// و درصورت اجرایی بودن رشته اتصال مقدار ترو
        /// در غیر انصورت مقدار فالس را باز می گرداند 
        /// </summary>
        /// <param name="CoString">رشته اتصال مورد نظر</param>
        /// <returns>Boolean</returns>
        public static bool TestConnectionString(ConnecString CoString)
        {
            string cnString = LoadConnectionStringText(CoString);
            // Opening only proves the server and credentials are reachable; no query is run.
            SqlConnection cnn = new SqlConnection(cnString);
            try
            {
                cnn.Open();
                return true;
            }
            catch (System.Exception)
            {
                // Every failure, including a malformed connection string, is reported only as
                // false.
                return false;
            }
            finally
            {
                cnn.Close();
            }
        }

    }
}
