namespace Common
{
    /// <summary>
    /// وضعیت عضو؛ مقدار ستون SuspendState
    /// </summary>
    public enum MemberStates
    {
        Free = 1,
    }
}
