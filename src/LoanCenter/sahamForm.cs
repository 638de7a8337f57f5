using System.Windows.Forms;
using Stimulsoft.Report;

namespace LoanCenter
{
    /// <summary>
    /// Plain field bag with no logic: every string starts as an empty string and every number as
    /// zero, so an unset field prints blank or 0 rather than failing.
    /// </summary>
    public class sahamForm
    {
        /// <summary>
        /// شماره سند
        /// </summary>
        public string rownumber = "";                           
        public string memberno = "";                            // شماره عضویت
        public string sodoordate = "";                          // تاریخ ورود
        public decimal CapitalAmount = 0m;                      // مبلغ سرمایه اولیه
        public decimal Allcapital = 0m;                         // کل سرمایه اولیه
        public decimal sahmAmount = 0m;                         // مقدار سهم
        public long AllSahmCount = 0;                           // تعداد کل سهم
        /// <summary>
        /// Held as double while AllSahmCount is long, so this count may carry a fraction the total
        /// cannot.
        /// </summary>
        public double SahmCount =0;                             // تعداد سهم
        public string nameandfamily = "";                       // نام و نام خانوادگی
        public string FirstName = "";                           //نام
        public string LastName = "";                            //نام خانوادگی
        public string  fathername = "";                         //نام پدر
        public long PersCode = 0;                               // کد شخص
        /// <summary>
        /// Stored as a number, so any leading zeros are not kept.
        /// </summary>
        public long nationalcode = 0;                           //کد ملی
        public string month = "";                               // تاریخ مدیر عاملروز ماه و سال    
        public string year = "";
        public string modiramel = "";                           // مدیر عامل
        public string raeess = "";                              // رئیس هیئت مدیره
        public string regiontitle = "";                         //نام منطقه
        public long sDate = 0;
        public long eDate = 0;
        public string RegistNumber = "";                        //شماره ثبت از جدول رسته
        public string MemberNum = "";                           //شماره عضویت از جدول رسته
        public string BirthCertificate = "";                    //شماره شناسنامه
        public string PlaceOfIssue = "";                        //محل صدور شناسنامه
        public string BirthDateTostring = "";                   //تاریخ تولد  به صورت  رشته
        /// <summary>
        /// Nothing here derives this from CapitalAmount, so the two can disagree unless whoever
        /// fills the form sets both together.
        /// </summary>
        public string CapitalAmountAlphabetic = "";             //مبلغ سرمایه به حروف
    }
}
