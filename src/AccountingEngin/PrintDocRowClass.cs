namespace AccountingEngin
{
    /// <summary>
    /// یک سطر چاپ سند. Amounts and numbers arrive as display text; an empty string leaves the
    /// cell blank.
    /// </summary>
    public class PrintDocRowClass
    {
        public string creditor;
        public string debtor;
        public string amount;
        public string title;
        public string accountCode;
        public string rowNumber;
        public bool isCreditor;

        public PrintDocRowClass(string creditor, string debtor, string amount, string title, string accountCode, string rowNumber, bool isCreditor)
        {
            this.creditor = creditor;
            this.debtor = debtor;
            this.amount = amount;
            this.title = title;
            this.accountCode = accountCode;
            this.rowNumber = rowNumber;
            this.isCreditor = isCreditor;
        }
    }
}
