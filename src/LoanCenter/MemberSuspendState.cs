namespace LoanCenter
{
    /// <summary>
    /// وضعیت عضو؛ مقدار ستون SuspendState
    /// Ok is an active member and Saf an ended membership.
    /// </summary>
    public enum MemberSuspendState
    {
        Ok = 1,
        Saf = 32,
    }
}
