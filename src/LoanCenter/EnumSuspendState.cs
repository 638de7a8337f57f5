namespace LoanCenter
{
    /// <summary>
    /// وضعیت عضو؛ مقدار ستون SuspendState
    /// 32 is a membership that has ended.
    /// </summary>
    public enum EnumSuspendState
    {
        SUSPENED = 32,
    }
}
