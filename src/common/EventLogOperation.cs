namespace common
{
    /// <summary>
    /// نوع عمل ثبت شده در جدول EventsLog (ستون operation)؛ املاهای دیگر یک عمل همان مقدار را دارند
    /// </summary>
    public enum EventLogOperation
    {
        Insert = 1,
        INSERT = Insert,
        Edit = 2,
        EDIT = Edit,
        edit = Edit,
        Delete = 3,
        DELETE = Delete,
        delete = Delete,
        Update = 4,
        Add = 5,
        New = 6,
        Create = 7,
        Change = 8,
        DeleteOperation = 9,
        Print = 10,
        Watching = 11,
        Pardakht = 12,
        Logout = 13,
    }
}
