namespace common
{
    /// <summary>
    /// نقش کاربر؛ مقدار ستون RuleId
    /// Sherkat and Admin, the roles every new menu is granted to, are the rules 1 and 3 the first
    /// user receives.
    /// </summary>
    public enum Rules
    {
        Rule1 = 1,
        Rule3 = 3,
        Sherkat = 1,
        Admin = 3,
    }
}
