namespace Common
{
    /// <summary>
    /// شمارشهای مشترک
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// وضعیت وام در خواندن فایل حقوق؛ مقدار ستون LoanState جدول Vams
        /// Rasti is a settled loan and OkOverWork a loan still being repaid. Draft is the empty
        /// placeholder loan, the state the zero-amount request cleanup removes. Deleted, Class and
        /// Zero have a bit of their own that no other state uses.
        /// </summary>
        public enum MemberLoanStates
        {
            Rasti = 32,
            OkOverWork = 8,
            Draft = 1,
            Deleted = 2048,
            Class = 4096,
            Zero = 8192,
        }
    }
}
