namespace LoanCenter
{
    /// <summary>
    /// وضعیت وام؛ مقدار ستون LoanState جدول Vams
    /// </summary>
    public enum EnumLoanState
    {
        PAID = 8,
    }
}
