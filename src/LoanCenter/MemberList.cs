namespace LoanCenter
{
    /// <summary>
    /// شمارشهای فهرست اعضا
    /// </summary>
    public static class MemberList
    {
        /// <summary>
        /// وضعیت عضو؛ مقدار ستون SuspendState
        /// Ok is an active member. Lost and Pension are the waiting states 2 and 4, which have no end
        /// date yet; Resignation is the ended membership 32.
        /// </summary>
        public enum SuspendState
        {
            Ok = 1,
            Lost = 2,
            Pension = 4,
            Resignation = 32,
        }
    }
}
