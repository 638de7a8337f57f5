namespace LoanCenter
{
    /// <summary>
    /// نام قدیمی نوع صندوق. frmCreateFirstDoc compares AppSetting.SandooghType with Credit, so
    /// Credit is a SandooghTypes value: the credit (Etebar) fund.
    /// </summary>
    public static class enumSandoogType
    {
        public const SandooghTypes Credit = SandooghTypes.Etebar;
    }
}
