namespace Common
{
    public enum ExitStates
    {
        /// <summary>
        /// تیک دارد
        /// </summary>
        OkOnly = 1,
        /// <summary>
        /// Cancel implicitly becomes 3; inserting a member here shifts it.
        /// </summary>
        OkWithBackup = 2,
        /// <summary>
        /// بازگشت از تغییرات
        /// </summary>
        Cancel,
    }
}
