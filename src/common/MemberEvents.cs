namespace Common
{
    /// <summary>
    /// وضعیت عضو پس از لغو عضویت؛ مقدار ستون SuspendState
    /// It matches the refund row written with it: 2 with debt, 4 without; 32 ends at once.
    /// </summary>
    public enum MemberEvents
    {
        SetMemberShipEnd_WaitingForPayment = 2,
        SetMemberShipEnd_WaitingForPayment_Chk = 4,
        SetMemberShipEnd = 32,
    }
}
