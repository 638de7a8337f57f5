namespace Common
{
    /// <summary>
    /// نوع حساب عضو بر اساس ستون IsGhest کد کسر
    /// 0 is the share-deposit account and 1 the instalment account.
    /// </summary>
    public enum AccountIsGhestType
    {
        GhetEghtesadi = 0,
        BeMadrak = 1,
    }
}
