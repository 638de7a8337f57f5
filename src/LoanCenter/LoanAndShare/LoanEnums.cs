namespace LoanCenter.LoanAndShare
{
    /// <summary>
    /// شمارشهای وام
    /// </summary>
    public static class LoanEnums
    {
        /// <summary>
        /// وضعیت وام؛ مقدار ستون LoanState جدول Vams
        /// PaidSarmayeBeVam is a paid loan (8). DeactiveMeberAllOfRegion has a bit of its own that no
        /// other state uses.
        /// </summary>
        public enum memberShare_VamState
        {
            PaidSarmayeBeVam = 8,
            DeactiveMeberAllOfRegion = 1024,
        }
    }
}
