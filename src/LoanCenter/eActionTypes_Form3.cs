namespace LoanCenter
{
    /// <summary>
    /// نوع عملیات ردیف فرم 3؛ مقدار ستون ActionTypeId
    /// فرم_3 is a changed amount (2); آخر_کسر, the last deduction, ends the row (3).
    /// </summary>
    public enum eActionTypes_Form3
    {
        فرم_3 = 2,
        آخر_کسر = 3,
    }
}
