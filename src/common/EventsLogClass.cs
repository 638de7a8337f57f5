namespace common
{
    /// <summary>
    /// یک رویداد برای جدول EventsLog: بخش، شرح، شناسه رکورد، کد (مانند شماره سند یا مبلغ) و نوع عمل
    /// </summary>
    public class EventsLogClass
    {
        public string TableName;
        public string Title;
        public long PkId;
        public long Code;
        public EventLogOperation Operation;

        public EventsLogClass(string tableName, string title, long pkId, long code, EventLogOperation operation)
        {
            TableName = tableName;
            Title = title;
            PkId = pkId;
            Code = code;
            Operation = operation;
        }
    }
}
