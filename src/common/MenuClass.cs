/*
 * Holds one menu's group key, key, title and tooltip text, as given to the constructor.
 */
namespace common
{
    /// <summary>
    /// یک منو از جدول Menus
    /// </summary>
    public class MenuClass
    {
        public string GroupKey;
        public string Key;
        public string Title;
        public string ToolTipText;

        public MenuClass(string GroupKey, string Key, string Title, string ToolTipText)
        {
            this.GroupKey = GroupKey;
            this.Key = Key;
            this.Title = Title;
            this.ToolTipText = ToolTipText;
        }
    }
}
