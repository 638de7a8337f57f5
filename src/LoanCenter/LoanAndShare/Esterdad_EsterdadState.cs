namespace LoanCenter.LoanAndShare
{
    /// <summary>
    /// وضعیت درخواست استرداد؛ مقدار ستون EsterdadState جدول Esterdads
    /// The same bits as Common.EsterdadState; a new request is 2.
    /// </summary>
    public enum Esterdad_EsterdadState
    {
        OrderComplate = 2,
        ArrestCanceled = 4,
        Arrested = 8,
        InProgress = 16,
    }
}
