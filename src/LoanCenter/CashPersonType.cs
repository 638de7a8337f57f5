namespace LoanCenter
{
    /// <summary>
    /// سمت عضو هیئت مدیره؛ مقدار ستون CooperatingTypeID
    /// The value is the position in frmSelectHayatModire's list plus 1.
    /// </summary>
    public enum CashPersonType
    {
        Boss = 1,
        ModirAmel = 2,
        Khazanedar = 3,
        Bazras = 4,
        OzveEntekhabi1 = 5,
        OzveEntekhabi2 = 6,
        OzveEntekhabi3 = 7,
        OzveEntekhabi4 = 8,
        AvamelEjraey = 9,
        NayebBoss = 10,
    }
}
