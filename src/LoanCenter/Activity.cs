namespace LoanCenter
{
    /// <summary>
    /// مرحله فعالیت منطقه؛ مقدار ستون ActivityStep
    /// </summary>
    public enum Activity
    {
    }
}
