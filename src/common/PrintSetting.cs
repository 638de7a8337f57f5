namespace common
{
    /// <summary>
    /// تنظیمات چاپ
    /// </summary>
    public class PrintSetting
    {
        /// <summary>
        /// مسیر نصب برنامه، جایی که فایل های تنظیم چاپ قرار دارند
        /// </summary>
        public static string InstallPath = "";
    }
}
