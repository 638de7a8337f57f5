namespace Common
{
    /// <summary>
    /// وضعیت درخواست استرداد سپرده؛ مقدار ستون EsterdadState جدول Esterdads
    /// The states are bits that the code tests with EsterdadState&s=s. A new request is 2, or 4 when
    /// the person has no debt. 8 and 16 are the payment list, and a paid refund is 32.
    /// </summary>
    public enum EsterdadState
    {
        Suspended = 2,
        Immediate = 4,
        OutOfOrder = 8,
        Topayback = 16,
        BackApproved = 2,
        BackPayedWithChargeNotPaied = 4,
        BackPayedWithChargePaied = 8,
        BackEsterdadAdded = 16,
        WaitForPrint = 32,
    }
}
