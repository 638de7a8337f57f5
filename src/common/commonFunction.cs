using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace common
{
    /// <summary>
    /// توابع عمومی سیستم: دسترسی به بانک، تبدیل ارقام و مبالغ، متن فارسی
    /// </summary>
    public class commonFunction
    {
        /// <summary>
        /// نام جداولی که با getDB باز می شوند
        /// </summary>
        public enum DatbaseTypes
        {
            Vams,
        }

        private static readonly string[] yekan = { "", "یک", "دو", "سه", "چهار", "پنج", "شش", "هفت", "هشت", "نه" };
        private static readonly string[] dahgan = { "", "", "بیست", "سی", "چهل", "پنجاه", "شصت", "هفتاد", "هشتاد", "نود" };
        private static readonly string[] dahYek = { "ده", "یازده", "دوازده", "سیزده", "چهارده", "پانزده", "شانزده", "هفده", "هجده", "نوزده" };
        private static readonly string[] sadgan = { "", "صد", "دویست", "سیصد", "چهارصد", "پانصد", "ششصد", "هفتصد", "هشتصد", "نهصد" };
        private static readonly string[] basegan = { "", "هزار", "میلیون", "میلیارد", "تریلیون", "کوادریلیون", "کوینتیلیون", "سکستیلیون", "سپتیلیون" };

        /// <summary>
        /// زبان ورودی صفحه کلید را فارسی می کند، اگر صفحه کلید فارسی نصب باشد
        /// </summary>
        public static void setLanguageToFarsi()
        {
            foreach (InputLanguage lang in InputLanguage.InstalledInputLanguages)
            {
                if (lang.Culture.TwoLetterISOLanguageName == "fa")
                {
                    InputLanguage.CurrentInputLanguage = lang;
                    return;
                }
            }
        }

        /// <summary>
        /// یک شیء دسترسی به بانک اطلاعاتی جاری
        /// </summary>
        public static DBAccess getDB()
        {
            return new DBAccess();
        }

        /// <summary>
        /// یک شیء دسترسی به بانک اطلاعاتی که روی جدول داده شده تنظیم شده است
        /// </summary>
        /// <param name="table">نام جدول</param>
        public static DBAccess getDB(string table)
        {
            DBAccess db = getDB();
            db.SetTableName(table);
            return db;
        }

        /// <summary>
        /// آیا دیتاست خالی است (بدون جدول یا بدون سطر در جدول اول)
        /// </summary>
        public static bool isDataSetEmpty(DataSet ds)
        {
            return ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0;
        }

        /// <summary>
        /// مسیر نصب برنامه
        /// </summary>
        public static string getInstallPath()
        {
            if (string.IsNullOrEmpty(vars.InstallPath))
                return Directory.GetCurrentDirectory();
            return vars.InstallPath;
        }

        /// <summary>
        /// تبدیل ارقام لاتین متن به ارقام فارسی
        /// </summary>
        public static string getFarsiText(string title)
        {
            if (title == null) return "";
            StringBuilder sb = new StringBuilder(title.Length);
            foreach (char c in title)
            {
                if (c >= '0' && c <= '9')
                    sb.Append((char)('\u06F0' + (c - '0')));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// یکسان سازی حروف عربی (ي ى ك) به حروف فارسی (ی ک)
        /// </summary>
        public static string RepairFarsiText(string text)
        {
            if (text == null) return "";
            return text.Replace('\u064A', '\u06CC').Replace('\u0649', '\u06CC').Replace('\u0643', '\u06A9');
        }

        /// <summary>
        /// فقط ارقام متن را نگه می دارد؛ ارقام فارسی و عربی به لاتین تبدیل می شوند.
        /// برای نمونه "۱,۲۰۰" می شود "1200"
        /// </summary>
        public static string removeNonNumericChar(string value)
        {
            if (value == null) return "";
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c >= '0' && c <= '9')
                    sb.Append(c);
                else if (c >= '\u06F0' && c <= '\u06F9')
                    sb.Append((char)('0' + (c - '\u06F0')));
                else if (c >= '\u0660' && c <= '\u0669')
                    sb.Append((char)('0' + (c - '\u0660')));
            }
            return sb.ToString();
        }

        /// <summary>
        /// سه رقم سه رقم جدا کردن مبلغ؛ برای نمونه "-1234567.5" می شود "-1,234,567.5".
        /// متنی که عدد نیست بدون تغییر برمی گردد
        /// </summary>
        public static string changeToCurencyText(string amount)
        {
            if (amount == null) return "";
            string s = amount.Trim();
            string sign = "";
            if (s.StartsWith("-"))
            {
                sign = "-";
                s = s.Substring(1);
            }
            string fraction = "";
            int dot = s.IndexOf('.');
            if (dot >= 0)
            {
                fraction = s.Substring(dot);
                s = s.Substring(0, dot);
            }
            if (s.Length == 0) return amount;
            foreach (char c in s)
            {
                if (c < '0' || c > '9') return amount;
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (i > 0 && (s.Length - i) % 3 == 0)
                    sb.Append(',');
                sb.Append(s[i]);
            }
            return sign + sb.ToString() + fraction;
        }

        /// <summary>
        /// حروف یک عدد؛ برای نمونه 1250000 می شود "یک میلیون و دویست و پنجاه هزار".
        /// بخش اعشاری در نظر گرفته نمی شود
        /// </summary>
        public static string getCharactricalOfNumber(decimal amount)
        {
            decimal n = decimal.Truncate(amount);
            if (n == 0) return "صفر";
            string sign = "";
            if (n < 0)
            {
                sign = "منفی ";
                n = -n;
            }
            string result = "";
            int level = 0;
            while (n > 0)
            {
                int part = (int)(n % 1000);
                n = decimal.Truncate(n / 1000);
                if (part > 0)
                {
                    string txt = ThreeDigitsText(part);
                    if (basegan[level].Length > 0) txt += " " + basegan[level];
                    result = result.Length == 0 ? txt : txt + " و " + result;
                }
                level++;
            }
            return sign + result;
        }

        private static string ThreeDigitsText(int n)
        {
            string result = sadgan[n / 100];
            int rest = n % 100;
            if (rest == 0) return result;
            string restText;
            if (rest < 10)
                restText = yekan[rest];
            else if (rest < 20)
                restText = dahYek[rest - 10];
            else
            {
                restText = dahgan[rest / 10];
                if (rest % 10 > 0) restText += " و " + yekan[rest % 10];
            }
            return result.Length == 0 ? restText : result + " و " + restText;
        }

        /// <summary>
        /// حروف یک تاریخ شمسی yyyymmdd؛ برای نمونه 14020715 می شود
        /// "پانزدهم مهر یک هزار و چهارصد و دو"
        /// </summary>
        public static string getCharactricalOfDate(long issueDate)
        {
            int year = (int)(issueDate / 10000);
            int month = (int)(issueDate / 100 % 100);
            int day = (int)(issueDate % 100);
            return GetOrdinal(day) + " " + RepairFarsiText(Common.CF.GetMonthName(month)) + " " + getCharactricalOfNumber(year);
        }

        private static string GetOrdinal(int n)
        {
            string txt = getCharactricalOfNumber(n);
            if (txt.EndsWith("سه"))
                return txt.Substring(0, txt.Length - 2) + "سوم";
            if (txt.EndsWith("ی"))
                return txt + " ام";
            return txt + "م";
        }

        /// <summary>
        /// مختصات واقعی (صفحه نمایش) گوشه سلول یک جدول
        /// </summary>
        public static Point GetCellPoint(DataGridView dgv, int row, int col)
        {
            Rectangle r = dgv.GetCellDisplayRectangle(col, row, false);
            return dgv.PointToScreen(r.Location);
        }

        /// <summary>
        /// محل نمایش یک فرم در کنار یک کنترل (مختصات صفحه نمایش):
        /// Right = لبه راست فرم بر لبه راست کنترل، Bottom = فرم زیر کنترل
        /// </summary>
        public static Point GetControlPoint(Form frm, Control control, LoanCenter.FormHorizontalPositions horizontal, LoanCenter.FormVerticalPositions vertical)
        {
            Rectangle r = control.RectangleToScreen(control.ClientRectangle);
            int x = horizontal == LoanCenter.FormHorizontalPositions.Right ? r.Right - frm.Width : r.Left;
            int y = vertical == LoanCenter.FormVerticalPositions.Bottom ? r.Bottom : r.Top - frm.Height;
            return new Point(x, y);
        }

        /// <summary>
        /// چکیده SHA-1 بایت های اسکی متن (همان روش Common.CF.Hash)
        /// </summary>
        public static byte[] HashString(string text)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return sha.ComputeHash(Encoding.ASCII.GetBytes(text));
            }
        }

        /// <summary>
        /// نمایش هگز با حروف کوچک یک چکیده
        /// </summary>
        public static string GetHashString(byte[] hash)
        {
            StringBuilder sb = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        /// <summary>
        /// تنظیم متن راهنمای یک کنترل
        /// </summary>
        public static void setToolTipText(Control control, string text, ToolTip toolTip)
        {
            toolTip.SetToolTip(control, text);
        }
    }

    /// <summary>
    /// همان تبدیل های commonFunction به شکل متد الحاقی رشته
    /// </summary>
    public static class commonFunctionExtensions
    {
        public static string getFarsiText(this string title)
        {
            return commonFunction.getFarsiText(title);
        }

        public static string changeToCurencyText(this string amount)
        {
            return commonFunction.changeToCurencyText(amount);
        }
    }
}
