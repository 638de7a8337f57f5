namespace LoanCenter
{
    /// <summary>
    /// نوع استخدام؛ مقدار ستون EmployeeTypeID
    /// A missing or non-positive type is sayer1.
    /// </summary>
    public enum EmployType
    {
        sayer1 = 0,
        rasmi = 1,
        azmayeshi = 2,
        paymani = 3,
        Baz = 4,
        sayer2 = 5,
    }
}
