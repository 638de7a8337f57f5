namespace Common
{
    /// <summary>
    /// وضعیت ارسال به مرکز؛ مقدار ستون SendToCenterState
    /// New rows are written with 1, not sent yet.
    /// </summary>
    public enum SendToCenterStateState
    {
        notSend = 1,
    }
}
