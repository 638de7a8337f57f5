namespace LoanCenter.LoanAndShare
{
    /// <summary>
    /// شمارشهای عضو
    /// </summary>
    public static class MemberEnums
    {
        /// <summary>
        /// وضعیت عضو؛ مقدار ستون SuspendState
        /// DeactiveMemberBecauseRegion has a bit of its own that no other member state uses.
        /// </summary>
        public enum MemberState
        {
            DeactiveMemberBecauseRegion = 64,
        }
    }
}
