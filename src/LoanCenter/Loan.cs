namespace LoanCenter
{
    /// <summary>
    /// شمارشهای وام
    /// </summary>
    public static class Loan
    {
        /// <summary>
        /// وضعیت وام؛ مقدار ستون LoanState جدول Vams
        /// </summary>
        public enum LoanState
        {
            FinalConfirm = 8,
        }
    }
}
