namespace common
{
    /// <summary>
    /// یک مورد انتخاب شده: شناسه، کد و عنوان
    /// </summary>
    public class ItemBaseClass
    {
        public long ID { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
    }
}
