namespace Common
{
    /// <summary>
    /// وضعیتی که وام یا استرداد با حذف سند به آن باز می گردد
    /// getMoney is the payment list (4) and wasRegistered the paid state before the voucher (8).
    /// </summary>
    public enum LoanStateEnum
    {
        getMoney = 4,
        wasRegistered = 8,
    }
}
