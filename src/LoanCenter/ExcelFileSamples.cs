namespace LoanCenter
{
    /// <summary>
    /// نمونه فایل اکسل
    /// </summary>
    public enum ExcelFileSamples
    {
        PersonCapital,
    }
}
