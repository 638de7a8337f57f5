namespace Common
{
    /// <summary>
    /// وضعیت وام؛ مقدار ستون LoanState جدول Vams
    /// </summary>
    public enum LoanStates
    {
        Pardakhte_Shode = 8,
    }
}
