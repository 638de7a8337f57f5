using System.Data;
using System.IO;

namespace common
{
    /// <summary>
    /// کاربران جدول Users فایل تنظیمات (common.info، یک DataPacker)؛ جدول های دیگر فایل دست نمی خورند
    /// </summary>
    public class UserManager
    {
        private const string UsersTable = "Users";
        private string filename;

        public UserManager(string filename)
        {
            this.filename = filename;
        }

        /// <summary>
        /// آیا فایل دست کم یک کاربر دارد
        /// </summary>
        public bool HasUser()
        {
            if (!File.Exists(filename))
                return false;
            DataSet ds = DataPacker.UnpackData(File.ReadAllBytes(filename));
            return ds.Tables.Contains(UsersTable) && ds.Tables[UsersTable].Rows.Count > 0;
        }

        /// <summary>
        /// افزودن کاربر، یا تغییر مشخصات کاربری با همین نام
        /// </summary>
        public void UpdateUser(string username, string password, UserType type, string firstName, string lastName)
        {
            DataSet ds = File.Exists(filename) ? DataPacker.UnpackData(File.ReadAllBytes(filename)) : new DataSet("Common");
            DataTable dt = ds.Tables[UsersTable];
            if (dt == null)
            {
                dt = new DataTable(UsersTable);
                dt.Columns.Add("Username", typeof(string));
                dt.Columns.Add("Password", typeof(string));
                dt.Columns.Add("UserType", typeof(string));
                dt.Columns.Add("FirstName", typeof(string));
                dt.Columns.Add("LastName", typeof(string));
                ds.Tables.Add(dt);
            }

            DataRow row = null;
            foreach (DataRow r in dt.Rows)
            {
                if (r["Username"].ToString() == username)
                {
                    row = r;
                    break;
                }
            }
            if (row == null)
            {
                row = dt.NewRow();
                row["Username"] = username;
                dt.Rows.Add(row);
            }
            row["Password"] = password;
            row["UserType"] = type.ToString();
            row["FirstName"] = firstName;
            row["LastName"] = lastName;

            File.WriteAllBytes(filename, DataPacker.PackDataSet(ds));
        }
    }
}
