namespace LoanCenter
{
    /// <summary>
    /// شمارشهای صندوق
    /// </summary>
    public static class AboutFunds
    {
        /// <summary>
        /// نوع عملیات ردیف فرم 3؛ مقدار ستون ActionTypeId
        /// Instalment and share changes are written as action 1 (new code) or 2 (changed amount).
        /// </summary>
        public enum ActionTypes
        {
            IncreaseLoan = 1,
            DecreaseLoan = 2,
        }
    }
}
