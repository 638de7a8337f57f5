namespace LoanCenter
{
    /// <summary>
    /// جای افقی فرم نسبت به کنترل
    /// </summary>
    public enum FormHorizontalPositions
    {
        Right,
    }
}
