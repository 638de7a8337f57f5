namespace LoanCenter
{
    /// <summary>
    /// وضعیت وام؛ مقدار ستون LoanState جدول Vams
    /// A paid loan waits for its instalments.
    /// </summary>
    public enum VamsLoanStates
    {
        lsWaitingForGhest = 8,
    }
}
