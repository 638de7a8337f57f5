namespace Common
{
    /// <summary>
    /// نوع کد کسر؛ مقدار ستون IsGhest
    /// </summary>
    public enum EKossoratType
    {
        Karmozd = 2,
    }
}
