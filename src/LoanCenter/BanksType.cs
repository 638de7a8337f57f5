namespace LoanCenter
{
    /// <summary>
    /// نوع بانک منطقه؛ مقدار ستون BankType
    /// 0 means no bank filter, so the banks start at 1.
    /// </summary>
    public enum BanksType
    {
        Meli = 1,
        Saderat = 2,
        Melat = 3,
    }
}
