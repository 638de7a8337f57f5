namespace LoanCenter
{
    /// <summary>
    /// نوع صندوق؛ مقدار ستون IsEtebarat جدول Setting
    /// </summary>
    public enum SandooghTypes
    {
        Zaroori = 0,
        Etebar = 1,
    }
}
