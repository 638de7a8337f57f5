namespace AccountingEngin
{
    /// <summary>
    /// نوع حساب دیگر عضو؛ مقدار در ستون AccountState جدول OtherMemberAccounts
    /// Sarmaye is 2, the accountType LoanManager gives a CapitalAccount.
    /// </summary>
    public enum AccountTypes
    {
        Sarmaye = 2,
    }
}
