namespace Common
{
    /// <summary>
    /// وضعیت وام؛ مقدار ستون LoanState جدول Vams
    /// </summary>
    public enum LOAN_STATES
    {
        AQSAT = 8,
    }
}
