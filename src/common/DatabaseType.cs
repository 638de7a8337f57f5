namespace common
{
    /// <summary>
    /// نوع بانک اطلاعاتی
    /// </summary>
    public enum DatabaseType
    {
        SqlExpress,
    }
}
