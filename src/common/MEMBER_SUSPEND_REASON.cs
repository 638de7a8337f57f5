namespace Common
{
    /// <summary>
    /// وضعیت عضو؛ مقدار ستون SuspendState
    /// 32 is a membership that has ended.
    /// </summary>
    public enum MEMBER_SUSPEND_REASON
    {
        MEMBER_SUSPENDED_BY_RETIRED = 32,
    }
}
