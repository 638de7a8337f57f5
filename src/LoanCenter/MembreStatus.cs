namespace LoanCenter
{
    /// <summary>
    /// وضعیت عضو؛ مقدار ستون SuspendState
    /// </summary>
    public enum MembreStatus
    {
        Faal = 1,
    }
}
