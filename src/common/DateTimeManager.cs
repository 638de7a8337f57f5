using System.Globalization;

namespace System
{
    /// <summary>
    /// تاریخ و ساعت شمسی. تاریخ ها عدد yyyymmdd شمسی و ساعت ها عدد hhmmss هستند.
    /// تقویم شمسی صریحاً PersianCalendar است و به فرهنگ جاری سیستم بستگی ندارد
    /// </summary>
    public class DateTimeManager
    {
        private static readonly PersianCalendar pc = new PersianCalendar();

        /// <summary>
        /// زمان فعلی سیستم
        /// </summary>
        public static DateTime GetNowDate()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// تاریخ شمسی یک زمان به شکل yyyymmdd؛ برای نمونه 14020715
        /// </summary>
        public static long GetDateLong(DateTime now)
        {
            return pc.GetYear(now) * 10000L + pc.GetMonth(now) * 100L + pc.GetDayOfMonth(now);
        }

        /// <summary>
        /// تاریخ شمسی امروز به شکل yyyymmdd
        /// </summary>
        public static long GetNowDateLong()
        {
            return GetDateLong(DateTime.Now);
        }

        /// <summary>
        /// ساعت یک زمان به شکل hhmmss؛ برای نمونه 9:30:00 می شود 93000
        /// </summary>
        public static long GetTimeLong(DateTime now)
        {
            return now.Hour * 10000L + now.Minute * 100L + now.Second;
        }

        /// <summary>
        /// ساعت فعلی به شکل hhmmss
        /// </summary>
        public static long GetNowTime()
        {
            return GetTimeLong(DateTime.Now);
        }

        /// <summary>
        /// نمایش تاریخ yyyymmdd به شکل yyyy/mm/dd؛ صفر یا منفی (تاریخ ثبت نشده) متن خالی می شود
        /// </summary>
        public static string ChangeDate(long toDate)
        {
            if (toDate <= 0) return "";
            long year = toDate / 10000;
            long month = toDate / 100 % 100;
            long day = toDate % 100;
            return year.ToString() + "/" + month.ToString("00") + "/" + day.ToString("00");
        }

        /// <summary>
        /// نمایش ساعت hhmmss به شکل hh:mm:ss
        /// </summary>
        public static string ChangeTime(int time)
        {
            int hour = time / 10000;
            int minute = time / 100 % 100;
            int second = time % 100;
            return hour.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00");
        }

        /// <summary>
        /// تعداد روزهای میان دو تاریخ شمسی، بدون توجه به ترتیب آنها
        /// </summary>
        public static long GetDateDiff(long dateStart, long dateEnd)
        {
            TimeSpan ts = ToDateTime(dateEnd) - ToDateTime(dateStart);
            return Math.Abs((long)ts.TotalDays);
        }

        /// <summary>
        /// تاریخ شمسی چند روز بعد
        /// </summary>
        public static long addInteger(long curEndDate, int nMaxDayMounth)
        {
            return GetDateLong(ToDateTime(curEndDate).AddDays(nMaxDayMounth));
        }

        /// <summary>
        /// تاریخ شمسی چند روز قبل
        /// </summary>
        public static long subtractInteger(long date, int days)
        {
            return GetDateLong(ToDateTime(date).AddDays(-days));
        }

        private static DateTime ToDateTime(long date)
        {
            return pc.ToDateTime((int)(date / 10000), (int)(date / 100 % 100), (int)(date % 100), 0, 0, 0, 0);
        }
    }
}
