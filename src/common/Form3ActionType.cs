namespace Common
{
    /// <summary>
    /// نوع عملیات فرم 3؛ مقدار ستون ActionTypeId
    /// A changed amount is 2, the type written for every member's row by frmCreateForm3ForAllMemberCapital.
    /// </summary>
    public enum Form3ActionType
    {
        Create = 1,
        Edit = 2,
        Delete = 3,
    }
}
