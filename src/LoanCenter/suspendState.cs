namespace LoanCenter
{
    /// <summary>
    /// وضعیت عضو در بازپرداخت سپرده؛ مقدار ستون SuspendState
    /// It follows the refund row: 8 when it enters the payment list, 32 when paid; 1 is active again.
    /// </summary>
    public enum suspendState
    {
        NotSell = 1,
        MembershipEnded = 8,
        LoanRecived = 32,
    }
}
