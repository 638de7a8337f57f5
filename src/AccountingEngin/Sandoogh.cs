namespace AccountingEngin
{
    /// <summary>
    /// نوع صندوق، مقایسه شده با AppSetting.SandooghType
    /// </summary>
    public enum Sandoogh
    {
        Eghtesad,
    }
}
