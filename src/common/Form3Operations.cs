namespace Common
{
    /// <summary>
    /// عملیاتی که ردیف فرم 3 را ساخته است؛ مقدار ستون Form3Operation جدول Form3Behind
    /// Instalment changes are 3 and share changes 4, as the SMS queries read them. Loan debt rows
    /// are 2 and the all-member capital rows 19.
    /// </summary>
    public enum Form3Operations
    {
        NewMember = 1,
        PayLoan = 2,
        ChangeGhest = 3,
        ChangePareSaham = 4,
        ManualEdit = 5,
        ManualNew = 6,
        ManualPayMent = 7,
        PickFromCapital = 8,
        RemoveMemberShip = 9,
        SetInitialCapitalEdit = 10,
        SetInitialCapitalNew = 11,
        SetInitialDebtEdit = 12,
        SetInitialDebtNew = 13,
        TarnsferDebtFromOther = 14,
        TranferCapitalToOther = 15,
        TransFerCapitalFromOther = 16,
        TransferDebtToOther = 17,
        TaghsimeMandehKarmozd = 18,
        IncreaseCapital = 19,
        SetKarmozd = 20,
        tasvieyKarmozdAti = 21,
        TransferDebtToAnotherKasrCode = 22,
        TransferCapitalToAnotherKasrCode = 23,
        TasviyehKarmozMemebrWhereHasNotBedehi = 24,
    }
}
