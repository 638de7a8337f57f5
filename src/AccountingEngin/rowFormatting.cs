namespace AccountingEngin
{
    /// <summary>
    /// قالب ردیف چاپ دفتر؛ مقدار ستون CorrectFromatRow
    /// 1 marks a debtor row and 2 a creditor row, as DocWorker.4 writes them.
    /// </summary>
    public enum rowFormatting
    {
        debtorFormatting = 1,
        creditorFormatting = 2,
    }
}
