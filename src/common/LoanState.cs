namespace Common
{
    /// <summary>
    /// وضعیت وام (ستون LoanState جدول Vams) و وضعیت عضویت (ستون SuspendState)
    /// Request queue 1, approved 2, payment list 4, paid 8, settled 32; 16 and 64 are the other
    /// waiting states. Active and SuspendedState are the member states 1 and 32. A loan that
    /// frmTransferDebtorToOther moves to another person is a paid loan of that person (Transfer is
    /// 8: the Form 3 rebuild there counts only paid loans). Topay and SendToCenter have a bit of
    /// their own that no other state uses.
    /// </summary>
    public enum LoanState
    {
        Active = 1,
        Request = 2,
        Accepted = 4,
        Payed = 8,
        Pardakhti = 8,
        LoanPayed = 8,
        Sanctioned = 8,
        AmountSet = 8,
        OutOfOrder = 16,
        Finished = 32,
        TasviyeShode = 32,
        PaidOf = 32,
        SuspendedState = 32,
        Confirm = 64,
        Transfer = 8,
        Topay = 256,
        SendToCenter = 512,
    }
}
