namespace LoanCenter
{
    /// <summary>
    /// جای عمودی فرم نسبت به کنترل
    /// </summary>
    public enum FormVerticalPositions
    {
        Bottom,
    }
}
