namespace Common
{
    /// <summary>
    /// یک گروه منو از جدول MenuGroups
    /// </summary>
    public class MenuGroupClass
    {
        public string Key;
        public string Title;
        public string ToolTipText;

        public MenuGroupClass(string Key, string Title, string ToolTipText)
        {
            this.Key = Key;
            this.Title = Title;
            this.ToolTipText = ToolTipText;
        }
    }
}
