namespace Common
{
    /// <summary>
    /// وضعیت عضو یا وارث؛ مقدار ستون SuspendState
    /// </summary>
    public enum SuspendStates
    {
        NotHeir = 32,
    }
}
