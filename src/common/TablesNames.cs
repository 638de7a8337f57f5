namespace common
{
    /// <summary>
    /// نام جدول های اصلی بانک
    /// </summary>
    public class TablesNames
    {
        public const string accounts = "accounts";
        public const string cheques = "cheques";
        public const string docs = "docs";
        public const string docRows = "docRows";
        public const string docMiddles = "docMiddles";
        public const string docFormals = "docFormals";
        public const string License = "License";
        public const string Personnel = "Personnel";
        public const string Setting = "Setting";
    }
}
