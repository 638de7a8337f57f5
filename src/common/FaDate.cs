using System.Globalization;
using System.Windows.Forms;

namespace System
{
    /// <summary>
    /// جعبه تاريخ شمسي
    /// A text box for a Persian (solar hijri) date written yyyy/mm/dd. GetDateLong gives the date
    /// as the number yyyymmdd, or 0 when the text is not a valid date; eight digits without slashes
    /// are read as yyyymmdd too. DateChanged is raised whenever that number changes, by typing or
    /// by SetDate.
    /// </summary>
    public class FaDate : TextBox
    {
        public delegate void DateChangedCompletedEventHandler(object sender, EventArgs e);
        public event DateChangedCompletedEventHandler DateChanged;

        private static readonly PersianCalendar calendar = new PersianCalendar();
        private long lastDate = 0;

        public FaDate()
        {
            MaxLength = 10;
            TextAlign = HorizontalAlignment.Center;
        }

        /// <summary>The date as yyyymmdd, or 0 when the text is empty or not a valid date.</summary>
        public long GetDateLong()
        {
            return Parse(Text);
        }

        public bool IsValidDate()
        {
            return GetDateLong() > 0;
        }

        /// <summary>Shows the Persian date yyyymmdd; a value that is not a valid date empties the box.</summary>
        public void SetDate(long date)
        {
            Text = IsValid(date) ? Format(date) : "";
        }

        /// <summary>Shows the Persian date of a Gregorian date.</summary>
        public void SetDate(DateTime date)
        {
            if (date < calendar.MinSupportedDateTime || date > calendar.MaxSupportedDateTime)
            {
                Text = "";
                return;
            }
            SetDate(DateTimeManager.GetDateLong(date));
        }

        private static bool IsValid(long date)
        {
            long y = date / 10000, m = date / 100 % 100, d = date % 100;
            if (y < 1000 || y > 9377 || m < 1 || m > 12 || d < 1) return false;
            return d <= calendar.GetDaysInMonth((int)y, (int)m);
        }

        private static string Format(long date)
        {
            return DateTimeManager.ChangeDate(date);
        }

        /// <summary>
        /// Reads yyyy/m/d (slash, dash or dot between the parts) or yyyymmdd, with Latin, Persian or
        /// Arabic digits; anything else, or a day the month does not have, gives 0.
        /// </summary>
        private static long Parse(string text)
        {
            string t = "";
            foreach (char c in ("" + text).Trim())
            {
                if (char.IsDigit(c)) t += ((int)char.GetNumericValue(c)).ToString(CultureInfo.InvariantCulture);
                else if (c == '/' || c == '-' || c == '.') t += '/';
                else return 0;
            }
            string[] parts = t.Split('/');
            long y, m, d;
            if (parts.Length == 1 && t.Length == 8)
            {
                y = long.Parse(t.Substring(0, 4));
                m = long.Parse(t.Substring(4, 2));
                d = long.Parse(t.Substring(6, 2));
            }
            else if (parts.Length == 3 && parts[0].Length == 4 && parts[1].Length >= 1 && parts[1].Length <= 2 &&
                     parts[2].Length >= 1 && parts[2].Length <= 2)
            {
                y = long.Parse(parts[0]);
                m = long.Parse(parts[1]);
                d = long.Parse(parts[2]);
            }
            else
                return 0;
            long date = y * 10000 + m * 100 + d;
            return IsValid(date) ? date : 0;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '/')
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            long date = GetDateLong();
            if (date != lastDate)
            {
                lastDate = date;
                if (DateChanged != null)
                    DateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>A valid date is written back as yyyy/mm/dd when the box is left.</summary>
        protected override void OnLeave(EventArgs e)
        {
            long date = GetDateLong();
            if (date > 0 && !Text.Equals(Format(date)))
                Text = Format(date);
            base.OnLeave(e);
        }
    }
}
