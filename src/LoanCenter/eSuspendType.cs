namespace LoanCenter
{
    /// <summary>
    /// وضعیت عضو یا وارث؛ مقدار ستون SuspendState
    /// </summary>
    public enum eSuspendType
    {
        sueCanceled = 32,
    }
}
