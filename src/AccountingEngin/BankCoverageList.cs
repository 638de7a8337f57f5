namespace AccountingEngin
{
    /// <summary>
    /// یک ردیف مغایرت بانکی: عنوان و مبلغ
    /// </summary>
    public class BankCoverageList
    {
        public string title;
        public decimal amount;
    }
}
