namespace ReaportGenerator
{
    /// <summary>
    /// تنظیمات عمومی گزارش ساز
    /// </summary>
    public class ReaportManager
    {
        /// <summary>
        /// کد امنیتی سیستم که فرم ورود تنظیم می کند
        /// </summary>
        public static int SecurityCode;
    }
}
