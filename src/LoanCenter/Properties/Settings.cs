using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace LoanCenter.Properties
{
    /// <summary>
    /// تنظیمات کاربر برنامه
    /// </summary>
    public sealed partial class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// ذخیره تنظیمات؛ Mono تنظیمی را که هنوز مقدار پیش فرض دارد خالی می نویسد،
        /// پس پیش از ذخیره مقدار هر تنظیم دوباره به آن داده می شود
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty p in Properties)
                this[p.Name] = this[p.Name];
            base.Save();
        }

        /// <summary>
        /// رنگ زمینه فرم ها
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("241, 237, 225")]
        public Color FormBackColor
        {
            get { return (Color)this["FormBackColor"]; }
            set { this["FormBackColor"] = value; }
        }

        /// <summary>
        /// رنگ دکمه های بالای فرم ها
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("170, 186, 213")]
        public Color ButtonTopBackColor
        {
            get { return (Color)this["ButtonTopBackColor"]; }
            set { this["ButtonTopBackColor"] = value; }
        }

        /// <summary>
        /// رنگ دکمه های پایین فرم ها
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("216, 221, 236")]
        public Color ButtonLowBackColor
        {
            get { return (Color)this["ButtonLowBackColor"]; }
            set { this["ButtonLowBackColor"] = value; }
        }

        /// <summary>
        /// رنگ سطرهای یک در میان جدول ها
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("216, 221, 236")]
        public Color GridAlternateColor
        {
            get { return (Color)this["GridAlternateColor"]; }
            set { this["GridAlternateColor"] = value; }
        }

        /// <summary>
        /// رنگ متن فرم ها
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public Color GlobalForeColor
        {
            get { return (Color)this["GlobalForeColor"]; }
            set { this["GlobalForeColor"] = value; }
        }

        /// <summary>
        /// قلم فرم ها
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("Tahoma, 8.25pt")]
        public Font GlobalFont
        {
            get { return (Font)this["GlobalFont"]; }
            set { this["GlobalFont"] = value; }
        }

        /// <summary>
        /// محل باز شدن فرم ها
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("CenterScreen")]
        public FormStartPosition GlobalStartPsition
        {
            get { return (FormStartPosition)this["GlobalStartPsition"]; }
            set { this["GlobalStartPsition"] = value; }
        }

        /// <summary>
        /// نمایش فرم ها در نوار وظیفه
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool GlobalShowTaskbar
        {
            get { return (bool)this["GlobalShowTaskbar"]; }
            set { this["GlobalShowTaskbar"] = value; }
        }

        /// <summary>
        /// شمارنده اسناد ثبت شده؛ فهرست اسناد با تغییر آن دوباره خوانده می شود
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DocsCount
        {
            get { return (int)this["DocsCount"]; }
            set { this["DocsCount"] = value; }
        }

        /// <summary>
        /// بیشترین تعداد اشکال اسناد در یک بررسی؛ صفر یعنی بدون محدودیت
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int DocsErrorCount
        {
            get { return (int)this["DocsErrorCount"]; }
            set { this["DocsErrorCount"] = value; }
        }

        /// <summary>
        /// آخرین تاریخ شمسی ورود به سیستم
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public long CurrentDate
        {
            get { return (long)this["CurrentDate"]; }
            set { this["CurrentDate"] = value; }
        }

        /// <summary>
        /// آخرین نام کاربری ورود
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LatestUserName
        {
            get { return (string)this["LatestUserName"]; }
            set { this["LatestUserName"] = value; }
        }

        /// <summary>
        /// دریافت فایل حقوق با ذی حساب
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsPayRecieveWithZihesab
        {
            get { return (bool)this["IsPayRecieveWithZihesab"]; }
            set { this["IsPayRecieveWithZihesab"] = value; }
        }

        /// <summary>
        /// آخرین گام فایل بانک
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public long LatestBankFileStep
        {
            get { return (long)this["LatestBankFileStep"]; }
            set { this["LatestBankFileStep"] = value; }
        }

        /// <summary>
        /// آخرین ماه فایل بانک
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int LatestBankFileMonthIndex
        {
            get { return (int)this["LatestBankFileMonthIndex"]; }
            set { this["LatestBankFileMonthIndex"] = value; }
        }

        /// <summary>
        /// آخرین گام ثابت فایل بانک
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public long LatestBankFileFixStepNo
        {
            get { return (long)this["LatestBankFileFixStepNo"]; }
            set { this["LatestBankFileFixStepNo"] = value; }
        }

        /// <summary>
        /// نشانی سرویس پیامک
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8732/DradarelSmsWS.asmx")]
        public string LoanCenter_RenvebexSms_DradarelSmsWS
        {
            get { return (string)this["LoanCenter_RenvebexSms_DradarelSmsWS"]; }
            set { this["LoanCenter_RenvebexSms_DradarelSmsWS"] = value; }
        }

        /// <summary>
        /// استفاده از پراکسی
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseProxyServer
        {
            get { return (bool)this["UseProxyServer"]; }
            set { this["UseProxyServer"] = value; }
        }

        /// <summary>
        /// نشانی پراکسی
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ProxyServer
        {
            get { return (string)this["ProxyServer"]; }
            set { this["ProxyServer"] = value; }
        }

        /// <summary>
        /// درگاه پراکسی
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("8080")]
        public int ProxyPort
        {
            get { return (int)this["ProxyPort"]; }
            set { this["ProxyPort"] = value; }
        }

        /// <summary>
        /// نام کاربری پراکسی
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ProxyUser
        {
            get { return (string)this["ProxyUser"]; }
            set { this["ProxyUser"] = value; }
        }

        /// <summary>
        /// کلمه عبور پراکسی
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ProxyPassword
        {
            get { return (string)this["ProxyPassword"]; }
            set { this["ProxyPassword"] = value; }
        }
    }
}
