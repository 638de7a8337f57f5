using System.Windows.Forms;

namespace common
{
    /// <summary>
    /// متغیرهای عمومی سیستم
    /// </summary>
    public class vars
    {
        /// <summary>
        /// نتیجه فرم: عملیات انجام شد
        /// </summary>
        public const int NEXT_STATE = 1;
        /// <summary>
        /// نتیجه فرم: انصراف
        /// </summary>
        public const int CANCEL_STATE = 0;

        public static string systemName = "";
        public static string systemTitle = "";
        /// <summary>
        /// مسیر نصب برنامه؛ Program آن را پوشه جاری می گذارد
        /// </summary>
        public static string InstallPath = "";
        /// <summary>
        /// نام کاربری که وارد سیستم شده است
        /// </summary>
        public static string username = "";

        /// <summary>
        /// قلم چاپ
        /// </summary>
        public static string FONT_NAME = "Tahoma";
        public static int FONT_SIZE_4 = 10;

        private static ToolTip toolTip;
        /// <summary>
        /// راهنمای مشترک کنترل ها
        /// </summary>
        public static ToolTip TOOL_TIP
        {
            get
            {
                if (toolTip == null) toolTip = new ToolTip();
                return toolTip;
            }
        }
    }
}
