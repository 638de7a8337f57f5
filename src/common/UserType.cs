namespace common
{
    /// <summary>
    /// نوع کاربر فایل تنظیمات
    /// </summary>
    public enum UserType
    {
        NormalUser,
        Admin,
    }
}
